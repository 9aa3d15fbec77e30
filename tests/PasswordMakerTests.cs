using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

namespace PasswordMaker.Tests
{
    /// <summary>
    /// The class fixture starts one FTP server and shares it across all tests of this class.
    /// </summary>
    public class PasswordMakerTests : FormTest, IClassFixture<PasswordMakerTests.FtpServer>
    {
        private readonly FtpServer ftp;

        public PasswordMakerTests(FtpServer ftp)
        {
            this.ftp = ftp;
        }

        /// <summary>
        /// The generated password is recomputed on each text change, so it can be read right after
        /// typing.
        /// </summary>
        private static String Type(PasswordMaker form, String master, String keyword)
        {
            Find<TextBox>(form, "tb_masterPassword").Text = master;
            Find<TextBox>(form, "tb_keyword").Text = keyword;
            return Find<TextBox>(form, "tb_generatedPassword").Text;
        }

        private static XElement SavedKeyword(String keyword)
        {
            // Loads the settings file afresh on each call, so it reflects the last save. Returns
            // null when the keyword is not saved.
            return XDocument.Load(SettingsFile).Root.Elements("keyword").FirstOrDefault(k => (String)k.Attribute("id") == keyword);
        }

        [Fact]
        public void StartLoadsSavedKeywordsOptionsAndHotkey()
        {
            // The "default" entry supplies the options and hotkey. Only the other entry becomes a
            // listed keyword.
            String saved = "<Root>"
                + "<keyword id='default' salt='' dontStartWithNumber='False' onlyAlphanumeric='False' forceNumber='False' force2Numbers='False'"
                + " passwordLength='12' autoSaveKeyword='True' hotkey='Q' hotkeyModifier='Control, Shift' />"
                + "<keyword id='saved.org' salt='s' dontStartWithNumber='True' onlyAlphanumeric='True' forceNumber='True' force2Numbers='False' passwordLength='10' />"
                + "</Root>";
            using (PasswordMaker form = Start(saved))
            {
                Assert.Equal(new[] { "saved.org" }, Find<ListBox>(form, "lb_keywords").Items.Cast<String>());
                Assert.Equal("12", Find<TextBox>(form, "tb_passwordLength").Text);
                Assert.False(Find<CheckBox>(form, "cb_onlyAlphanumeric").Checked);
                // The keyword "d" is not saved, so its password uses the default options,
                // including the length of 12.
                Assert.Equal("P+8a7CbS2hgt", Type(form, "master", "d"));
                Assert.True(Find<CheckBox>(form, "cb_autoSaveKeyword").Checked);
                Assert.Equal("Ctrl + Shift + Q", Find<TextBox>(form, "tb_hotkey").Text);

                Hotkey.Hotkey same = new Hotkey.Hotkey();
                same.key = Keys.Q;
                same.modifier = Hotkey.ModifierKeys.Control | Hotkey.ModifierKeys.Shift;
                // Registering the same combination again throws, which shows that the form
                // registered the saved hotkey at start.
                Assert.Throws<InvalidOperationException>(() => same.RegisterHotKey());
            }
        }

        [Fact]
        public void PasswordIsMadeAsYouTypeWithTheOptions()
        {
            using (PasswordMaker form = Start())
            {
                TextBox password = Find<TextBox>(form, "tb_generatedPassword");
                Assert.Equal("Oe2z8YsH", Type(form, "master", "google.com"));
                Find<TextBox>(form, "tb_salt").Text = "pepper";
                // The salt changes the password. Raising the length to 12 keeps the first eight
                // characters and adds four more.
                Assert.Equal("R64TYsAJ", password.Text);
                Find<TrackBar>(form, "track_passwordLength").Value = 12;
                Assert.Equal("R64TYsAJDiXg", password.Text);

                TextBox length = Find<TextBox>(form, "tb_passwordLength");
                Assert.Equal("12", length.Text);
                length.Text = "20";
                Assert.Equal(20, password.Text.Length);
                // Text that is not a number is rejected, and the box keeps 20.
                length.Text = "2x";
                Assert.Equal("20", length.Text);

                CheckBox force2 = Find<CheckBox>(form, "cb_force2Numbers");
                // Forcing two numbers is enabled only while forcing one number is checked.
                Assert.False(force2.Enabled);
                Find<CheckBox>(form, "cb_forceNumber").Checked = true;
                Assert.True(force2.Enabled);
            }
        }

        [Fact]
        public void KeywordsAreAddedChosenAndRemoved()
        {
            using (PasswordMaker form = Start())
            {
                ListBox keywords = Find<ListBox>(form, "lb_keywords");
                TextBox length = Find<TextBox>(form, "tb_passwordLength");
                CheckBox forceNumber = Find<CheckBox>(form, "cb_forceNumber");
                Button add = Find<Button>(form, "b_add");

                Type(form, "master", "a.com");
                add.PerformClick();
                // Adding the same keyword twice keeps one entry, and an empty keyword is not
                // added.
                add.PerformClick();
                Find<TextBox>(form, "tb_keyword").Text = "";
                add.PerformClick();
                Assert.Equal(new[] { "a.com" }, keywords.Items.Cast<String>());

                Type(form, "master", "b.com");
                add.PerformClick();
                forceNumber.Checked = true;
                // These changes come after b.com was added, and they are kept as b.com's options.
                Find<TrackBar>(form, "track_passwordLength").Value = 12;

                // Selecting a keyword loads its own options, so a.com shows the defaults it was
                // added with.
                keywords.SelectedItem = "a.com";
                Assert.Equal("a.com", Find<TextBox>(form, "tb_keyword").Text);
                Assert.Equal("8", length.Text);
                Assert.False(forceNumber.Checked);

                // Typing a listed keyword selects it and loads its options.
                Find<TextBox>(form, "tb_keyword").Text = "b.com";
                Assert.Equal("b.com", keywords.SelectedItem);
                Assert.Equal("12", length.Text);
                Assert.True(forceNumber.Checked);

                // Removing affects only the selected keyword.
                Find<Button>(form, "b_remove").PerformClick();
                Assert.Equal(new[] { "a.com" }, keywords.Items.Cast<String>());
            }
        }

        [Fact]
        public void CopyPutsThePasswordOnTheClipboardUntilTheTimerClearsIt()
        {
            using (PasswordMaker form = Start())
            {
                // no master password yet: nothing to copy
                Find<Button>(form, "b_copy").PerformClick();
                Assert.True(form.Visible);

                String password = Type(form, "master", "copy.com");
                Find<Button>(form, "b_copy").PerformClick();
                Assert.Equal(password, Clipboard.GetText());
                // Copying hides the form and starts a 15-second timer that clears the clipboard.
                Assert.False(form.Visible);

                Timer clear = (Timer)Field(form, "clearClipboardTimer");
                Assert.True(clear.Enabled);
                Assert.Equal(15000, clear.Interval);
                // The tick is called directly rather than waiting 15 s.
                Call(form, "clearClipboardTimer_Tick", clear, EventArgs.Empty);
                Assert.Equal("", Clipboard.GetText());

                form.Show();
                Find<Button>(form, "b_add").PerformClick();
                // Double-clicking the list copies the same password and also hides the form.
                Call(Find<ListBox>(form, "lb_keywords"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                Assert.Equal(password, Clipboard.GetText());
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void CopiedUrlPutsItsDomainIntoKeyword()
        {
            using (PasswordMaker form = Start())
            {
                TextBox keyword = Find<TextBox>(form, "tb_keyword");
                Clipboard.SetText("https://mail.google.co.uk/x");
                // The keyword is filled from a clipboard watcher, so messages are pumped until it
                // arrives. The subdomain "mail" is dropped, and the two-part suffix "co.uk" is
                // kept.
                Pump(() => keyword.Text.Length > 0);
                Assert.Equal("google.co.uk", keyword.Text);
            }
        }

        [Fact]
        public void HotkeyIsCapturedSetAndCopiesThePasswordWhenPressed()
        {
            using (PasswordMaker form = Start())
            {
                String password = Type(form, "master", "hotkey.com");
                Find<CheckBox>(form, "cb_autoSaveKeyword").Checked = true;

                TextBox box = Find<TextBox>(form, "tb_hotkey");
                // Backspace clears the combination to "None".
                Call(box, "OnKeyDown", new KeyEventArgs(Keys.Back));
                Assert.Equal("None", box.Text);
                Call(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Alt | Keys.H));
                Assert.Equal("Ctrl + Alt + H", box.Text);
                Find<Button>(form, "b_setHotkey").PerformClick();
                Assert.Equal("H", (String)SavedKeyword("default").Attribute("hotkey"));

                // Windows' WM_HOTKEY for Ctrl + Alt + H, as it reaches the Hotkey's window
                NativeWindow window = (NativeWindow)Field(Field(form, "copyPasswordKey"), "window");
                // lParam carries the key in its high word and the modifiers in its low word, where
                // 3 is Alt (1) plus Control (2). wParam 1 is the hotkey id.
                Message hotkey = Message.Create(window.Handle, 0x0312, (IntPtr)1, (IntPtr)(((int)Keys.H << 16) | 3));
                Call(window, "WndProc", hotkey);

                Assert.Equal(password, Clipboard.GetText());
                Assert.False(form.Visible);
                // With auto-save on, copying by hotkey also saves the keyword.
                Assert.Contains("hotkey.com", Find<ListBox>(form, "lb_keywords").Items.Cast<String>());

                // a new hotkey frees the old combination
                form.Show();
                Call(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Alt | Keys.J));
                Find<Button>(form, "b_setHotkey").PerformClick();
                Hotkey.Hotkey old = new Hotkey.Hotkey();
                old.key = Keys.H;
                old.modifier = Hotkey.ModifierKeys.Control | Hotkey.ModifierKeys.Alt;
                // This would throw if the old combination were still registered.
                old.RegisterHotKey();
            }
        }

        [Fact]
        public void SettingsAreSavedOnAddAndOnClosing()
        {
            using (PasswordMaker form = Start())
            {
                Type(form, "master", "example.net");
                Find<TextBox>(form, "tb_salt").Text = "s1";
                Find<TrackBar>(form, "track_passwordLength").Value = 10;
                Find<Button>(form, "b_add").PerformClick();

                Assert.Equal("s1", (String)SavedKeyword("example.net").Attribute("salt"));
                Assert.Equal("10", (String)SavedKeyword("example.net").Attribute("passwordLength"));
                // Each added keyword is also written under its own registry key.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\PasswordGenerator\example.net"))
                {
                    Assert.Equal("s1", key.GetValue("salt"));
                }

                Find<Button>(form, "b_remove").PerformClick();
                // Closing saves the settings, so the removed keyword is gone while "default"
                // stays.
                form.Close();
                Assert.Null(SavedKeyword("example.net"));
                Assert.NotNull(SavedKeyword("default"));
            }
        }

        [Fact]
        public void ExportUploadsTheSettingsToTheFtpServer()
        {
            using (PasswordMaker form = Start())
            {
                Type(form, "master", "ftp.com");
                Find<Button>(form, "b_add").PerformClick();

                String status = null;
                // The export dialog is modal and blocks the click below. This timer runs on the
                // dialog's message loop and drives it from inside.
                Timer driver = new Timer();
                driver.Interval = 100;
                driver.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<ExportKeywords>().FirstOrDefault();
                    if (dialog == null) return;
                    // Stopping first keeps later ticks from driving the dialog twice.
                    driver.Stop();
                    try
                    {
                        Find<Button>(dialog, "b_export").PerformClick();
                        Assert.Equal("Enter the FTP server.", Find<Label>(dialog, "l_status").Text);
                        Find<TextBox>(dialog, "tb_server").Text = "127.0.0.1:" + ftp.Port;
                        Find<TextBox>(dialog, "tb_user").Text = "tester";
                        Find<TextBox>(dialog, "tb_password").Text = "secret";
                        Find<Button>(dialog, "b_export").PerformClick();
                        status = Find<Label>(dialog, "l_status").Text;
                    }
                    finally
                    {
                        // Closing in finally lets the modal dialog return even when an assertion
                        // fails.
                        dialog.Close();
                    }
                };
                driver.Start();
                Find<Button>(form, "b_export").PerformClick();
                driver.Dispose();

                Assert.StartsWith("Exported", status);
                String[] uploaded = Directory.GetFiles(ftp.Folder);
                // Exactly one file arrives, under this name, and it holds the same XML as the
                // local settings file.
                Assert.Equal("BGE7Tf1nNqe9JoyKDnTtDRwEqVn1nddO8odJgB1EP8k.xml", Path.GetFileName(uploaded.Single()));
                Assert.True(XNode.DeepEquals(XDocument.Load(SettingsFile), XDocument.Load(uploaded[0])));
            }
        }

        // Debian's pyftpdlib on 127.0.0.1, for the tests of this class
        public class FtpServer : IDisposable
        {
            /// <summary>
            /// A folder unique to each run keeps parallel or repeated runs apart.
            /// </summary>
            public readonly String Folder = Path.Combine(Path.GetTempPath(), "PasswordMakerFtp-" + Guid.NewGuid());
            public readonly int Port;
            private readonly Process server;

            public FtpServer()
            {
                Directory.CreateDirectory(Folder);
                // Port 0 lets the system pick a free port. The listener is stopped so the server
                // can bind that port.
                TcpListener probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
                probe.Start();
                Port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();

                server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                    "-m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -u tester -P secret -d " + Folder) { UseShellExecute = false });
                // Waits up to about 10 s (100 × 100 ms) for the server to accept a connection. If
                // it never does, the constructor still returns and the export test fails.
                for (int i = 0; i < 100; i++)
                {
                    try
                    {
                        new TcpClient("127.0.0.1", Port).Close();
                        return;
                    }
                    catch (SocketException)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }
            }

            public void Dispose()
            {
                server.Kill();
                // The process is killed first so the folder and its files can be deleted.
                Directory.Delete(Folder, true);
            }
        }
    }
}
