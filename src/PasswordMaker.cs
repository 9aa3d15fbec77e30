/*
 * Derives per-site passwords from a master password, a keyword and a salt: the SHA-256 hash is
 * base64-encoded and then shaped by per-keyword options. Control change events write into
 * currentPasswordOptions, which points at either the default record or one entry of
 * passwordOptions, and then call GeneratePassword, which fills tb_generatedPassword. timer1 polls
 * the clipboard and turns a copied URL into a keyword. A global hotkey generates, copies, hides
 * the form and pastes, and clearClipboardTimer later wipes the copied password. Settings are read
 * from an XML file at construction and written to the registry and the XML file on add, on hotkey
 * change and on close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using Hotkey;

namespace PasswordMaker
{
    public partial class PasswordMaker : Form
    {
        /// <summary>
        /// Lower bound on the generated length. GeneratePassword clamps to it and
        /// tb_passwordLength_TextChanged rejects any value below it. It matches the track bar
        /// Minimum set in the designer.
        /// </summary>
        private const int MIN_PASSWORD_LENGTH = 6;
        /// <summary>
        /// Kept below the characters a hash can supply: 32 SHA-256 bytes give 44 base64 characters
        /// with one '=', which leaves 43 after trimming, so Substring(0, length) in
        /// GeneratePassword always has enough.
        /// </summary>
        private const int MAX_PASSWORD_LENGTH = 40;

        //settings directory and file
        private static String path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\PasswordMaker";
        /// <summary>
        /// ReadXML loads this file at startup and WriteXml rebuilds it. It sits in the roaming
        /// application data folder, and WriteXml creates the PasswordMaker folder when it is
        /// missing.
        /// </summary>
        private static String settingsFilename = path + "\\PasswordMaker.xml";

        //cache URL/keyword regex from clipboard
        private Regex urlRegex;

        //application directory
        private String APP_PATH = String.Empty;

        //password options
        private PasswordOptions defaultPasswordOptions;
        /// <summary>
        /// Holds a reference to defaultPasswordOptions or to an entry of passwordOptions, not a
        /// copy, so every handler that sets its fields edits that record directly.
        /// </summary>
        private PasswordOptions currentPasswordOptions;

        //cached clipboard text
        private String curClipText = String.Empty;

        //list of auto-generated password options
        private List<PasswordOptions> passwordOptions = new List<PasswordOptions>();

        //url regex pattern
        private string urlRegexStr = "^(https?://(?<domain>.*?)(?<cc>[a-z]{2})?(:[0-9]{1,5})?/)";

        // auto-save keyword when hotkey is pressed
        private Boolean autoSaveKeyword;

        // actual pressed key in hotkey setting
        private Hotkey.Hotkey CapturedKey = new Hotkey.Hotkey();

        // copyPasswordKey must be seen by all events, so defined outside copyPasswordKey_KeyPressed
        private Hotkey.Hotkey copyPasswordKey = new Hotkey.Hotkey();

        // ++ low level keyboard hook
        private const int WH_KEYBOARD_LL = 13;
        /// <summary>
        /// Win32 message codes a low-level keyboard hook receives in wParam; HookCallback compares
        /// against the key-down and key-up codes.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYDOWN = 0x0104;
        /// <summary>
        /// Handle returned by SetWindowsHookEx; HookCallback passes it to CallNextHookEx on every
        /// event.
        /// </summary>
        private IntPtr hookID = IntPtr.Zero;
        /// <summary>
        /// True from a Win key-down to its key-up as seen by the hook; tb_hotkey_KeyDown reads it
        /// because KeyEventArgs carries no Win modifier.
        /// </summary>
        private bool winKeyState = false;

        /// <summary>
        /// Supplies the module handle SetWindowsHookEx needs for a low-level hook.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetModuleHandle(string lpModuleName);
        /// <summary>
        /// Hands each key event on to the next installed hook.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode,
            IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// With a thread id of 0 the hook receives key events for all threads on the desktop.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SetWindowsHookEx(int idHook,
            LowLevelKeyboardProc lpfn, IntPtr hMod, uint dwThreadId);
        /// <summary>
        /// Callback signature; lParam points to a KBDLLHOOKSTRUCT whose first field is the
        /// virtual-key code.
        /// </summary>
        private delegate IntPtr LowLevelKeyboardProc(
            int nCode, IntPtr wParam, IntPtr lParam);
        // - low level keyboard hook

        public PasswordMaker()
        {
            // Creates the controls and starts timer1, which the designer enables, so the controls
            // exist before LoadSettings writes the loaded values into them.
            InitializeComponent();

            FileInfo fi = new FileInfo(Application.ExecutablePath);
            // Directory of the running executable, with a trailing backslash.
            APP_PATH = fi.DirectoryName + "\\";

            // First compile of the URL pattern; timer1_Tick replaces both the pattern and this
            // regex whenever new clipboard text arrives.
            urlRegex = new Regex(urlRegexStr);

            // Settings load before the hook is installed; loading can register the saved hotkey.
            LoadSettings();
            SetHook();
        }

        // do low level keyboard hook
        private void SetHook()
        {
            // The delegate is stored in the proc field so the garbage collector cannot collect it
            // while unmanaged code still calls it through the pointer passed below.
            proc = new LowLevelKeyboardProc(HookCallback);
            using (Process curProcess = Process.GetCurrentProcess())
            using (ProcessModule curModule = curProcess.MainModule)
            {
                // Installs the hook for the main module of this process.
                hookID = SetWindowsHookEx(WH_KEYBOARD_LL, proc,
                    GetModuleHandle(curModule.ModuleName), 0);
            }
        }

        // what to do on key event in global keyboard hook
        private LowLevelKeyboardProc proc;
        private IntPtr HookCallback(
            int nCode, IntPtr wParam, IntPtr lParam)
        {
            // Events are processed only when nCode >= 0. The first 32-bit value at lParam is the
            // virtual-key code.
            if (nCode >= 0 && wParam == (IntPtr)WM_KEYDOWN) {
                int vkCode = Marshal.ReadInt32(lParam);
                if (vkCode == (int)Keys.LWin || vkCode == (int)Keys.RWin)
                {
                    winKeyState = true;
                }
            }
            // The matching key-up clears the flag, so it stays true only while a Win key is held.
            if (nCode >= 0 && wParam == (IntPtr)WM_KEYUP) {
                int vkCode = Marshal.ReadInt32(lParam);
                if (vkCode == (int)Keys.LWin || vkCode == (int)Keys.RWin)
                {
                    winKeyState = false;
                }
            }
            // Every event is always forwarded, so other hooks and the focused window still receive
            // the key; the hook only observes.
            return CallNextHookEx(hookID, nCode, wParam, lParam);
        }

        //save/read settings
        private void LoadSettings()
        {
            // Built-in record keyed "default". ReadXML replaces it when the file has a readable
            // "default" element, so it applies on first run or when no such element can be read.
            defaultPasswordOptions = new PasswordOptions("default", true, true, false, false, 8);

            // Also fills autoSaveKeyword, copyPasswordKey and passwordOptions when the file
            // exists.
            ReadXML(settingsFilename);

            cb_autoSaveKeyword.Checked = autoSaveKeyword;

            try {
                // Registers only a hotkey that was saved. An InvalidOperationException from
                // registration is caught below, and because it comes before the text assignment,
                // tb_hotkey then stays empty.
                if (copyPasswordKey.key != Keys.None) {
                    copyPasswordKey.KeyPressed += new EventHandler<KeyPressedEventArgs>(copyPasswordKey_KeyPressed);
                    copyPasswordKey.RegisterHotKey();
                    tb_hotkey.Text = copyPasswordKey.ToString();
                }
            } catch (InvalidOperationException) { }

            // Rebuilds the list from passwordOptions; the list box is Sorted, so the keywords
            // appear alphabetically.
            lb_keywords.Items.Clear();
            AddPasswordOptionsToList();
            // The defaults stay active until a keyword is selected.
            currentPasswordOptions = defaultPasswordOptions;

            // the length's events apply the still unchecked boxes to the defaults: keep the loaded flags
            Boolean dontStartWithNumber = defaultPasswordOptions.dontStartWithNumber;
            Boolean onlyAlphanumeric = defaultPasswordOptions.onlyAlphanumeric;
            // Setting the text raises tb_passwordLength_TextChanged, which moves the track bar;
            // its ValueChanged then runs ApplyPasswordOptions and GeneratePassword. Example: a
            // saved length of 8 gives the text "8" and a track value of 8.
            tb_passwordLength.Text = defaultPasswordOptions.passwordLength.ToString();
            track_passwordLength.Value = defaultPasswordOptions.passwordLength;

            defaultPasswordOptions.dontStartWithNumber = dontStartWithNumber;
            // Checking the box raises CheckedChanged, which copies the value into
            // currentPasswordOptions, here the default record, and regenerates.
            cb_dontStartWithNumber.Checked = defaultPasswordOptions.dontStartWithNumber;

            defaultPasswordOptions.onlyAlphanumeric = onlyAlphanumeric;
            cb_onlyAlphanumeric.Checked = defaultPasswordOptions.onlyAlphanumeric;
        }

        /// <summary>
        /// Writes the default options, the hotkey, autoSaveKeyword and one record per keyword to
        /// HKCU\Software\PasswordGenerator, then writes the same data to the XML file. It runs on
        /// add, on hotkey set and on close.
        /// </summary>
        private void SaveSettings()
        {
            // save global settings

            RegistryKey rk = Registry.CurrentUser;
            // The Software key is opened writable, because the next lines create a subkey under
            // it.
            rk = rk.OpenSubKey("Software", true);
            // CreateSubKey creates the key or opens it if it exists; the handle is closed and the
            // key reopened writable.
            rk.CreateSubKey("PasswordGenerator").Close();
            rk = rk.OpenSubKey("PasswordGenerator", true);
            rk.SetValue("dontStartWithNumber", defaultPasswordOptions.dontStartWithNumber);
            rk.SetValue("onlyAlphaNumeric", defaultPasswordOptions.onlyAlphanumeric);
            rk.SetValue("forceNumber", defaultPasswordOptions.forceNumber);
            rk.SetValue("force2Numbers", defaultPasswordOptions.force2Numbers);
            rk.SetValue("passwordLength", defaultPasswordOptions.passwordLength);
            // The key and modifier are stored as DWord integers.
            rk.SetValue("hotkeyKey", copyPasswordKey.key, RegistryValueKind.DWord);
            rk.SetValue("hotkeyModifier", copyPasswordKey.modifier, RegistryValueKind.DWord);
            rk.SetValue("autoSaveKeyword", autoSaveKeyword.ToString());

            // clear all settings
            String[] keywordKeys = rk.GetSubKeyNames();
            // Deleting every keyword subkey first means keywords removed since the last save do
            // not remain. The named values written above are not subkeys and stay.
            foreach (String s in keywordKeys)
            {
                rk.DeleteSubKey(s);
            }

            //write all to registry
            foreach (PasswordOptions p in passwordOptions)
            {
                // One subkey per keyword, named after it, holding its salt and options.
                rk.CreateSubKey(p.keyword).Close();
                RegistryKey subrk = rk.OpenSubKey(p.keyword, true);
                subrk.SetValue("salt", p.salt);
                subrk.SetValue("dontStartWithNumber", p.dontStartWithNumber);
                subrk.SetValue("onlyAlphanumeric", p.onlyAlphanumeric);
                subrk.SetValue("forceNumber", p.forceNumber);
                subrk.SetValue("force2Numbers", p.force2Numbers);
                subrk.SetValue("passwordLength", p.passwordLength);
                subrk.Close();
            }
            rk.Close();

            // The XML file is written last; ReadXML loads settings from this file.
            WriteXml(settingsFilename);
        }

        /// <summary>
        /// Hashes the master password box text with SHA-256, trims the base64 padding and maps '+'
        /// to 'A' and '/' to 'B', giving 43 letters and digits. An empty master password returns an
        /// empty string.
        /// </summary>
        private String GeneratePasswordHash(String password)
        {
            if (tb_masterPassword.Text.Length == 0)
            {
                return String.Empty;
            }

            //create base64 string from SHA256 hash
            byte[] passwordBytes = Encoding.UTF8.GetBytes(tb_masterPassword.Text);
            byte[] hashBytes;
            SHA256 sha = new SHA256Managed();
            hashBytes = sha.ComputeHash(passwordBytes);
            String base64 = Convert.ToBase64String(hashBytes);
            base64 = base64.TrimEnd('=');
            base64 = base64.Replace("+", "A");
            base64 = base64.Replace("/", "B");

            return base64;
        }

        /// <summary>
        /// Writes the settings file and returns its XML text.
        /// </summary>
        private String WriteXml()
        {
            return WriteXml(settingsFilename);
        }

        /// <summary>
        /// Rebuilds the whole file: it deletes the old one, creates a document holding only a Root
        /// element, appends the default element and then one element per keyword, saves, and
        /// returns the XML. An empty filename returns an empty string and writes nothing.
        /// </summary>
        private String WriteXml(String filename)
        {
            if (filename.Length == 0)
            {
                return String.Empty;
            }

            // check existence of settings dir
            if (!Directory.Exists(path))
            {
                // The check and creation apply to the settings folder in path, whatever folder
                // filename names.
                Directory.CreateDirectory(path);
            }

            // clear old settings
            FileInfo fi = new FileInfo(filename);
            // FileInfo.Delete does nothing when the file is missing. After the delete, the Load
            // below normally raises FileNotFoundException and the catch creates a fresh Root.
            fi.Delete();

            // write XML
            XmlDocument xmldoc = new XmlDocument();
            try
            {
                xmldoc.Load(filename);
            }
            catch (FileNotFoundException)
            {
                //create the new XML if the file is not found
                XmlTextWriter xmlwr = new XmlTextWriter(filename, Encoding.UTF8);
                xmlwr.Formatting = Formatting.Indented;
                // Closing the writer completes the open Root element, so the file holds a single
                // empty root.
                xmlwr.WriteStartElement("Root");
                xmlwr.Close();

                xmldoc.Load(filename);
            }

            XmlNode root = xmldoc.DocumentElement;
            XmlElement fromxml;

            // The element with id "default" is the only one that carries the global settings:
            // autoSaveKeyword and the two hotkey values.
            fromxml = xmldoc.CreateElement("keyword");
            root.AppendChild(fromxml);
            fromxml.SetAttribute("id", defaultPasswordOptions.keyword);
            fromxml.SetAttribute("salt", defaultPasswordOptions.salt);
            fromxml.SetAttribute("dontStartWithNumber", defaultPasswordOptions.dontStartWithNumber.ToString());
            fromxml.SetAttribute("onlyAlphanumeric", defaultPasswordOptions.onlyAlphanumeric.ToString());
            fromxml.SetAttribute("forceNumber", defaultPasswordOptions.forceNumber.ToString());
            fromxml.SetAttribute("force2Numbers", defaultPasswordOptions.force2Numbers.ToString());
            fromxml.SetAttribute("passwordLength", defaultPasswordOptions.passwordLength.ToString());
            fromxml.SetAttribute("autoSaveKeyword", autoSaveKeyword.ToString());
            // The hotkey is stored by enum name; ReadXML turns it back with Enum.Parse.
            fromxml.SetAttribute("hotkey", copyPasswordKey.key.ToString());
            fromxml.SetAttribute("hotkeyModifier", copyPasswordKey.modifier.ToString());

            foreach (PasswordOptions p in passwordOptions)
            {
                fromxml = xmldoc.CreateElement("keyword");
                root.AppendChild(fromxml);
                fromxml.SetAttribute("id", p.keyword);
                fromxml.SetAttribute("salt", p.salt);
                fromxml.SetAttribute("dontStartWithNumber", p.dontStartWithNumber.ToString());
                fromxml.SetAttribute("onlyAlphanumeric", p.onlyAlphanumeric.ToString());
                fromxml.SetAttribute("forceNumber", p.forceNumber.ToString());
                fromxml.SetAttribute("force2Numbers", p.force2Numbers.ToString());
                fromxml.SetAttribute("passwordLength", p.passwordLength.ToString());
            }

            xmldoc.Save(filename);

            // b_export_Click hands this text to the export dialog.
            return xmldoc.OuterXml;
        }

        /// <summary>
        /// A missing file returns and leaves current state untouched. Otherwise each child of the
        /// root is read: id "default" replaces the defaults and the global settings, and every
        /// other id is appended as a keyword record.
        /// </summary>
        private void ReadXML(String filename)
        {
            try
            {
                if (filename.Length == 0) return;

                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, external resources referenced by the document are not fetched.
                xmldoc.XmlResolver = null;
                try
                {
                    xmldoc.Load(filename);
                }
                catch (FileNotFoundException)
                {
                    return;
                }

                XmlNode root = xmldoc.DocumentElement;
                System.Collections.IEnumerator ienum = root.GetEnumerator();

                // Clearing first lets the file be read again, as b_import_Click does, without
                // creating duplicates. Any exception is swallowed by the outer catch, so after a
                // bad element only the records read before it remain.
                passwordOptions.Clear();
                while (ienum.MoveNext())
                {
                    XmlNode curnode = (XmlNode)ienum.Current;
                    // A missing attribute gives a null node, and the resulting exception ends the
                    // read through the outer catch.
                    if (curnode.Attributes["id"].Value == "default")
                    {
                        defaultPasswordOptions = new PasswordOptions(curnode.Attributes["id"].Value,
                                                            curnode.Attributes["salt"].Value,
                                                            Boolean.Parse(curnode.Attributes["dontStartWithNumber"].Value),
                                                            Boolean.Parse(curnode.Attributes["onlyAlphanumeric"].Value),
                                                            Boolean.Parse(curnode.Attributes["forceNumber"].Value),
                                                            Boolean.Parse(curnode.Attributes["force2Numbers"].Value),
                                                            Int32.Parse(curnode.Attributes["passwordLength"].Value));
                        autoSaveKeyword = Boolean.Parse(curnode.Attributes["autoSaveKeyword"].Value);
                        copyPasswordKey.key = (Keys)Enum.Parse(typeof(Keys), curnode.Attributes["hotkey"].Value);
                        copyPasswordKey.modifier = (ModifierKeys)Enum.Parse(typeof(ModifierKeys), curnode.Attributes["hotkeyModifier"].Value);
                    }
                    else
                    {
                        PasswordOptions tmpPasswordOpt = new PasswordOptions(curnode.Attributes["id"].Value,
                                                                    curnode.Attributes["salt"].Value,
                                                                    Boolean.Parse(curnode.Attributes["dontStartWithNumber"].Value),
                                                                    Boolean.Parse(curnode.Attributes["onlyAlphanumeric"].Value),
                                                                    Boolean.Parse(curnode.Attributes["forceNumber"].Value),
                                                                    Boolean.Parse(curnode.Attributes["force2Numbers"].Value),
                                                                    Int32.Parse(curnode.Attributes["passwordLength"].Value));
                        passwordOptions.Add(tmpPasswordOpt);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void b_export_Click(object sender, EventArgs e)
        {
            // The file is named after the hashed master password, for example 43 characters plus
            // ".xml". WriteXml() also rewrites the local settings file before the dialog opens.
            ExportKeywords exp = new ExportKeywords();
            exp.filename = GeneratePasswordHash(tb_masterPassword.Text) + ".xml";
            exp.xmlStr = WriteXml();
            exp.ShowDialog();
        }

        /// <summary>
        /// Appends only; callers clear the list box first.
        /// </summary>
        private void AddPasswordOptionsToList()
        {
            foreach (PasswordOptions p in passwordOptions)
            {
                lb_keywords.Items.Add(p.keyword);
            }
        }

        /// <summary>
        /// Each assignment raises that control's change handler, which writes back into
        /// currentPasswordOptions and regenerates. The two check boxes are set before the length
        /// because a length change reaches ApplyPasswordOptions through the track bar, and that
        /// method reads the boxes; setting the length first would copy the old box states over p's
        /// flags.
        /// </summary>
        private void SetPasswordOptions(PasswordOptions p)
        {
            tb_salt.Text = p.salt;
            cb_dontStartWithNumber.Checked = p.dontStartWithNumber;
            cb_onlyAlphanumeric.Checked = p.onlyAlphanumeric;
            tb_passwordLength.Text = p.passwordLength.ToString();
            cb_forceNumber.Checked = p.forceNumber;
            cb_force2Numbers.Checked = p.force2Numbers;
        }

        /// <summary>
        /// Hashes the master password, keyword and salt text boxes concatenated as UTF-8; p
        /// supplies only the length and the flags. The 43-character trimmed base64 text is clamped,
        /// optionally made alphanumeric, rotated, truncated and given forced digits, then shown.
        /// With an empty master password it returns and leaves the output box as it is.
        /// </summary>
        private void GeneratePassword(PasswordOptions p)
        {
            if (tb_masterPassword.Text.Length == 0)
            {
                return;
            }

            //create base64 string from SHA256 hash
            byte[] passwordBytes = Encoding.UTF8.GetBytes(tb_masterPassword.Text + tb_keyword.Text + tb_salt.Text);
            byte[] hashBytes;
            SHA256 sha = new SHA256Managed();
            hashBytes = sha.ComputeHash(passwordBytes);
            String base64 = Convert.ToBase64String(hashBytes);
            base64 = base64.TrimEnd('=');

            //set length
            //max length limited as base64 will have equal number of chars
            if (p.passwordLength < MIN_PASSWORD_LENGTH)
            {
                // The clamp is written into p itself, which is the shared current record.
                p.passwordLength = MIN_PASSWORD_LENGTH;
            }
            else if (p.passwordLength > MAX_PASSWORD_LENGTH)
            {
                p.passwordLength = MAX_PASSWORD_LENGTH;
            }

            //replace non alphanumeric chars
            if (p.onlyAlphanumeric)
            {
                // Example: "ab+/c" becomes "abABc"; the length does not change.
                base64 = base64.Replace('+', 'A');
                base64 = base64.Replace('/', 'B');
            }

            //rotate string if begins with number
            if (p.dontStartWithNumber)
            {
                // Moves the last character to the front until the first one is not a digit.
                // Example: "3xYQ" becomes "Q3xY". This runs on the full 43 characters, so the
                // moved character comes from the tail that truncation drops.
                Regex startIntRegex = new Regex(@"^[0-9]");
                while (startIntRegex.IsMatch(base64))
                {
                    base64 = base64.Substring(base64.Length - 1, 1) + base64.Substring(0, base64.Length - 1);
                }
            }

            // Keeps the first passwordLength characters; 6 to 40 always fits within 43.
            base64 = base64.Substring(0, p.passwordLength);

            //append number if needed/wanted
            if (p.forceNumber)
            {
                // Replaces the first 'A' with '0'. If there is no 'A' it tries 'B', then 'C' and
                // so on by code point, until a digit is present. Example: "xyBqBr" becomes
                // "xy0qBr".
                Regex hasInt = new Regex(@"[0-9]");
                int charReplace = 'A';

                while (!hasInt.IsMatch(base64))
                {
                    if (base64.Contains(char.ConvertFromUtf32(charReplace)))
                    {
                        int index = base64.IndexOf(char.ConvertFromUtf32(charReplace));
                        base64 = base64.Substring(0, index)
                          + '0' + base64.Substring(index + 1);
                    }
                    else
                    {
                        charReplace++;
                    }
                }

                if (p.force2Numbers)
                {
                    // Adds a second digit the same way, using '9' and restarting from 'A'.
                    // Example: "x0yAz" becomes "x0y9z". Digits are below 'A', so the existing
                    // digit is never replaced.
                    Regex has2Int = new Regex(@"[0-9].*[0-9]");

                    charReplace = 'A';

                    while (!has2Int.IsMatch(base64))
                    {
                        if (base64.Contains(char.ConvertFromUtf32(charReplace)))
                        {
                            int index2 = base64.IndexOf(char.ConvertFromUtf32(charReplace));
                            base64 = base64.Substring(0, index2)
                              + '9' + base64.Substring(index2 + 1);
                        }
                        else
                        {
                            charReplace++;
                        }
                    }
                }
            }

            //make sure these changes didn't set an initial num
            if (p.dontStartWithNumber)
            {
                // Forcing can put a digit first, for example "Ab.." becoming "0b..", so the
                // rotation is repeated. Rotating keeps both the length and the digits.
                Regex startIntRegex = new Regex(@"^[0-9]");
                while (startIntRegex.IsMatch(base64))
                {
                    base64 = base64.Substring(base64.Length - 1, 1) + base64.Substring(0, base64.Length - 1);
                }
            }

            tb_generatedPassword.Text = base64;
        }

        private void tb_masterPassword_TextChanged(object sender, EventArgs e)
        {
            // Regenerates on every keystroke using the current record.
            GeneratePassword(currentPasswordOptions);
        }

        /// <summary>
        /// An exact, case-sensitive match selects that item, which raises SelectedIndexChanged and
        /// loads that keyword's options. With no match the selection is cleared, which switches
        /// back to the defaults.
        /// </summary>
        private void tb_keyword_TextChanged(object sender, EventArgs e)
        {
            Boolean found = false;
            for (int i = 0; i < lb_keywords.Items.Count; i++)
            {
                if (tb_keyword.Text == (string)lb_keywords.Items[i])
                {
                    lb_keywords.SelectedIndex = i;
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                lb_keywords.SelectedIndex = -1;
            }

            GeneratePassword(currentPasswordOptions);
        }

        private void tb_salt_TextChanged(object sender, EventArgs e)
        {
            // The salt is stored in the current record, default or saved keyword, and persisted by
            // the next SaveSettings.
            currentPasswordOptions.salt = tb_salt.Text;
            GeneratePassword(currentPasswordOptions);
        }

        /// <summary>
        /// A cleared selection falls back to the defaults; otherwise the item's text is copied into
        /// the keyword box. The loop then looks for the record whose keyword equals the box text,
        /// and SetPasswordOptions pushes the chosen record into the controls.
        /// </summary>
        private void lb_keywords_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lb_keywords.SelectedIndex == -1)
            {
                currentPasswordOptions = defaultPasswordOptions;
            }
            else
            {
                tb_keyword.Text = (string)lb_keywords.Items[lb_keywords.SelectedIndex];
            }

            foreach (PasswordOptions p in passwordOptions)
            {
                if (p.keyword == tb_keyword.Text)
                {
                    currentPasswordOptions = p;
                    break;
                }
            }

            SetPasswordOptions(currentPasswordOptions);
        }

        /// <summary>
        /// Copies the two check boxes and the track value into the current record; the force flags
        /// are left alone. For a saved keyword it copies salt, flags and length into the list entry
        /// with the same keyword. When current is that entry, these are assignments of equal
        /// values.
        /// </summary>
        private void ApplyPasswordOptions()
        {
            //apply only the main few options
            currentPasswordOptions.dontStartWithNumber = cb_dontStartWithNumber.Checked;
            currentPasswordOptions.onlyAlphanumeric = cb_onlyAlphanumeric.Checked;
            currentPasswordOptions.passwordLength = track_passwordLength.Value;

            if (currentPasswordOptions.keyword == "default")
            {
                // currentPasswordOptions already refers to the default record here, so this
                // assignment keeps both names on the same object.
                defaultPasswordOptions = currentPasswordOptions;
                return;
            }

            foreach (PasswordOptions p in passwordOptions)
            {
                if (p.keyword == currentPasswordOptions.keyword)
                {
                    p.salt = currentPasswordOptions.salt;
                    p.dontStartWithNumber = currentPasswordOptions.dontStartWithNumber;
                    p.onlyAlphanumeric = currentPasswordOptions.onlyAlphanumeric;
                    p.passwordLength = currentPasswordOptions.passwordLength;

                    break;
                }
            }
        }

        private void track_passwordLength_ValueChanged(object sender, EventArgs e)
        {
            // Setting the text raises tb_passwordLength_TextChanged, which sets the track bar to
            // the value it already has, so no second ValueChanged follows.
            tb_passwordLength.Text = track_passwordLength.Value.ToString();
            ApplyPasswordOptions();
            GeneratePassword(currentPasswordOptions);
        }

        /// <summary>
        /// Text that does not parse or lies outside 6 to 40 is replaced by the current length, and
        /// that assignment raises this handler again with a valid value. Example: "3" resets to
        /// "8". A valid value such as "12" is stored and moves the track bar, whose ValueChanged
        /// regenerates.
        /// </summary>
        private void tb_passwordLength_TextChanged(object sender, EventArgs e)
        {
            int num = MIN_PASSWORD_LENGTH;

            Boolean valid = int.TryParse(tb_passwordLength.Text, out num);

            if (!valid || num < MIN_PASSWORD_LENGTH || num > MAX_PASSWORD_LENGTH)
            {
                tb_passwordLength.Text = currentPasswordOptions.passwordLength.ToString();
                return;
            }

            currentPasswordOptions.passwordLength = num;
            track_passwordLength.Value = currentPasswordOptions.passwordLength;
        }

        private void cb_dontStartWithNumber_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag in the current record and regenerates.
            currentPasswordOptions.dontStartWithNumber = cb_dontStartWithNumber.Checked;
            GeneratePassword(currentPasswordOptions);
        }

        private void cb_onlyAlphanumeric_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag in the current record and regenerates.
            currentPasswordOptions.onlyAlphanumeric = cb_onlyAlphanumeric.Checked;
            GeneratePassword(currentPasswordOptions);
        }

        private void b_add_Click(object sender, EventArgs e)
        {
            AddKeyword();
        }

        /// <summary>
        /// Rejects the reserved keyword "default" with a message, and ignores an empty keyword and
        /// an exact duplicate. The new record takes its values from the current control states.
        /// </summary>
        private void AddKeyword()
        {
            if (tb_keyword.Text == defaultPasswordOptions.keyword)
            {
                MessageBox.Show("Using this keyword is not allowed.");
                return;
            }

            if (tb_keyword.Text == String.Empty)
            {
                return;
            }

            PasswordOptions tmp = passwordOptions.Find(p => p.keyword == tb_keyword.Text);
            if (tmp != null)
            {
                return;
            }

            passwordOptions.Add(new PasswordOptions(tb_keyword.Text,
                                                    tb_salt.Text,
                                                    cb_dontStartWithNumber.Checked,
                                                    cb_onlyAlphanumeric.Checked,
                                                    cb_forceNumber.Checked,
                                                    cb_force2Numbers.Checked,
                                                    track_passwordLength.Value));
            lb_keywords.Items.Add(tb_keyword.Text);
            // Selecting the new item raises SelectedIndexChanged, which makes the new record
            // current.
            lb_keywords.SelectedItem = tb_keyword.Text;

            // Saved at once, so the keyword survives even if the program does not close normally.
            SaveSettings();
        }

        /// <summary>
        /// Needs a selected item. It removes the matching record and its list item, then switches
        /// back to the defaults and refreshes the controls. Nothing is saved here; the next
        /// SaveSettings drops the keyword's subkey and XML element.
        /// </summary>
        private void b_remove_Click(object sender, EventArgs e)
        {
            if (lb_keywords.Items.Count == 0)
            {
                return;
            }

            if (lb_keywords.SelectedIndex == -1)
            {
                return;
            }

            PasswordOptions pass = null;
            foreach (PasswordOptions p in passwordOptions)
            {
                if (p.keyword == lb_keywords.SelectedItem.ToString())
                {
                    pass = p;
                    break;
                }
            }
            if (pass != null)
            {
                lb_keywords.Items.Remove(pass.keyword);
                passwordOptions.Remove(pass);
                currentPasswordOptions = defaultPasswordOptions;
                SetPasswordOptions(currentPasswordOptions);
            }
        }

        /// <summary>
        /// Runs every 300 ms, the interval set in the designer. Clipboard access can throw while
        /// another process holds the clipboard, and then the tick is skipped.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string clipText = "";
            try
            {
                clipText = Clipboard.GetText();
            }
            catch (Exception) { return; }

            //make sure it's a new URL to parse
            if (clipText == curClipText)
            {
                // Text already seen is skipped, so a keyword typed by hand is not overwritten
                // again by the same clipboard content.
                return;
            }

            curClipText = clipText;

            urlRegexStr = "^(https?://(?<domain>.*?)(?<tld>\\.[a-z]{2,3})?(:[0-9]{1,5})?/)"; 
            urlRegex = new Regex(urlRegexStr);
            Match m = urlRegex.Match(curClipText);
            if (m.Success)
            {
                string topLevelDomain = "";
                int firstDot = m.Groups["domain"].Value.LastIndexOf('.');
                if (firstDot == -1)
                {
                    topLevelDomain = m.Groups["domain"].Value;
                }
                else
                {
                    int secondDot = m.Groups["domain"].Value.LastIndexOf('.', firstDot - 1);
                    if (secondDot == -1)
                    {
                        topLevelDomain = m.Groups["domain"].Value.Substring(firstDot + 1);
                    }
                    else
                    {
                        topLevelDomain = m.Groups["domain"].Value.Substring(secondDot + 1);
                    }
                }
                //for workaround mail.google.in, www.google.com.tr, etc
                if (m.Groups["tld"].Value.Length > 0) topLevelDomain += m.Groups["tld"].Value;
                // Raises tb_keyword_TextChanged, which selects a saved keyword if one matches and
                // regenerates.
                tb_keyword.Text = topLevelDomain;
            }
        }

        private void PasswordGenerator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are written on every close.
            SaveSettings();
        }

        /// <summary>
        /// Shows the combination as it is pressed. A modifier key alone shows only the prefix, for
        /// example "Ctrl + ". Any other key is recorded in CapturedKey, which b_setHotkey_Click
        /// registers.
        /// </summary>
        private void tb_hotkey_KeyDown(object sender, KeyEventArgs e)
        {
            String modifiers = winKeyState ? "Win + " : "";
            modifiers += e.Control ? "Ctrl + " : "";
            modifiers += e.Alt ? "Alt + " : "";
            modifiers += e.Shift ? "Shift + " : "";

            if (e.KeyCode != System.Windows.Forms.Keys.ShiftKey && e.KeyCode != System.Windows.Forms.Keys.Menu &&
                e.KeyCode != System.Windows.Forms.Keys.LWin && e.KeyCode != System.Windows.Forms.Keys.RWin &&
                e.KeyCode != System.Windows.Forms.Keys.ControlKey)
            {
                /* The Back key is disallowed in order to avoid breakage when users enter a hotkey like Ctrl + Back or Alt + Back */
                if (e.KeyCode == System.Windows.Forms.Keys.Back && e.Modifiers == 0)
                {
                    CapturedKey.key = System.Windows.Forms.Keys.None;
                    CapturedKey.modifier = 0;
                    this.tb_hotkey.Text = "None";
                }
                else
                {
                    this.CapturedKey.modifier = 0;
                    if (e.Alt) this.CapturedKey.modifier |= Hotkey.ModifierKeys.Alt;
                    if (e.Shift) this.CapturedKey.modifier |= Hotkey.ModifierKeys.Shift;
                    if (e.Control) this.CapturedKey.modifier |= Hotkey.ModifierKeys.Control;
                    if (winKeyState) this.CapturedKey.modifier |= Hotkey.ModifierKeys.Win;
                    this.CapturedKey.key = e.KeyCode;

                    this.tb_hotkey.Text = modifiers + e.KeyCode;
                }
            }
            else
            {
                this.tb_hotkey.Text = modifiers;
            }

            // Suppressing the key press keeps typed characters out of the box.
            e.SuppressKeyPress = true;
        }

        private void copyPasswordKey_KeyPressed(object sender, KeyPressedEventArgs e)
        {
            // When the capture box has focus, the hotkey's key is still passed to the capture
            // handler, though without its modifiers; the password is then generated and pasted as
            // usual.
            if (this.tb_hotkey.ContainsFocus)
            {
                tb_hotkey_KeyDown(sender, new KeyEventArgs(e.Key));
            }
            // Uses the current keyword, which timer1 may have filled from a copied URL.
            GeneratePassword(currentPasswordOptions);
            if (this.tb_generatedPassword.Text != String.Empty)
            {
                // Copying hides the form, and the Ctrl+V sent next goes to whichever window has
                // focus after the hide.
                CopyPassword();
                SendKeys.Send("(^v)");
            }
            if (autoSaveKeyword)
            {
                // AddKeyword ignores empty and duplicate keywords and shows a message for
                // "default".
                AddKeyword();
            }
        }

        /// <summary>
        /// Copies the password, starts the 15-second clear timer and hides the form; the tray icon
        /// is always visible to bring it back.
        /// </summary>
        private void CopyPassword()
        {
            Clipboard.SetText(this.tb_generatedPassword.Text);
            clearClipboardTimer.Enabled = true;
            this.Hide();
        }

        private void b_setHotkey_Click(object sender, EventArgs e)
        {
            // An unchanged combination does nothing.
            if (copyPasswordKey.key == CapturedKey.key && copyPasswordKey.modifier == CapturedKey.modifier)
            {
                return;
            }

            copyPasswordKey.UnregisterHotKey();
            // A new instance replaces the old one, so the handler attached to the old hotkey is
            // dropped with it.
            copyPasswordKey = new Hotkey.Hotkey();
            copyPasswordKey.key = CapturedKey.key;
            copyPasswordKey.modifier = CapturedKey.modifier;

            copyPasswordKey.KeyPressed += new EventHandler<Hotkey.KeyPressedEventArgs>(copyPasswordKey_KeyPressed);

            try
            {
                copyPasswordKey.RegisterHotKey();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("Couldn't set hotkey: " + CapturedKey.ToString(), "iTunesKeys");
            }
            // Saved even after a failed registration, so the next startup tries again;
            // LoadSettings catches that failure.
            SaveSettings();
        }

        private void cb_autoSaveKeyword_CheckedChanged(object sender, EventArgs e)
        {
            // Written to the settings by the next SaveSettings.
            autoSaveKeyword = cb_autoSaveKeyword.Checked;
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Restores a form hidden by minimizing or copying.
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        private void PasswordGenerator_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the form, leaving only the tray icon.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// The first click of the double-click has already selected the keyword and regenerated the
        /// password, so the password is copied here.
        /// </summary>
        private void lb_keywords_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lb_keywords.SelectedIndex == -1)
            {
                return;
            }
            if (this.tb_generatedPassword.Text != String.Empty)
            {
                this.tb_generatedPassword.Focus();
                this.tb_generatedPassword.SelectAll();
                CopyPassword();
            }
        }

        /// <summary>
        /// The second-digit option is enabled only while one digit is forced; GeneratePassword
        /// reads force2Numbers only inside its forceNumber branch.
        /// </summary>
        private void cb_forceNumber_CheckedChanged(object sender, EventArgs e)
        {
            currentPasswordOptions.forceNumber = cb_forceNumber.Checked;
            GeneratePassword(currentPasswordOptions);

            if (!cb_forceNumber.Checked)
            {
                cb_force2Numbers.Enabled = false;
            }
            else
            {
                cb_force2Numbers.Enabled = true;
            }
        }

        private void cb_force2Numbers_CheckedChanged(object sender, EventArgs e)
        {
            currentPasswordOptions.force2Numbers = cb_force2Numbers.Checked;
            GeneratePassword(currentPasswordOptions);
        }

        /// <summary>
        /// Clears the clipboard only if it still holds the password. Otherwise the timer stays on
        /// and checks again every 15 seconds.
        /// </summary>
        private void clearClipboardTimer_Tick(object sender, EventArgs e)
        {
            if (Clipboard.GetText() == tb_generatedPassword.Text)
            {
                Clipboard.Clear();
                clearClipboardTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads the settings file and rebuilds the keyword list; the option controls keep
        /// showing their current values.
        /// </summary>
        private void b_import_Click(object sender, EventArgs e)
        {
            ReadXML(settingsFilename);
            lb_keywords.Items.Clear();
            AddPasswordOptionsToList();
        }

        private void b_saltRandomize_Click(object sender, EventArgs e)
        {
            String warnStr = "Are you sure?\n\nIf you generate a new salt you will forever lose the old one,\nas well as the password generated with it.\n\nIf you are changing a password make sure you have the old one\ntemporarily written down, then generate a new salt.";
            // The confirmation defaults to No.
            if (MessageBox.Show(warnStr, "Generate New Salt", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // 12 random non-zero bytes encode to 16 base64 characters with no padding, since 12 is
            // divisible by 3.
            byte[] saltbytes = new byte[12];
            RNGCryptoServiceProvider r = new RNGCryptoServiceProvider();
            r.GetNonZeroBytes(saltbytes);
            // Raises tb_salt_TextChanged, which stores the salt in the current record and
            // regenerates.
            tb_salt.Text = Convert.ToBase64String(saltbytes);
        }

        private void b_copy_Click(object sender, EventArgs e)
        {
            if (this.tb_generatedPassword.Text != String.Empty)
            {
                // Copying also hides the form and starts the clear timer.
                CopyPassword();
            }
        }

        private void b_about_Click(object sender, EventArgs e)
        {
            About about = new About();
            // Shown modally.
            about.ShowDialog();
        }
    }
}
