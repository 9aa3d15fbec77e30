using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PasswordMaker.Tests
{
    // Helpers for driving the real forms: their settings go to a new folder, never the user's.
    public abstract class FormTest
    {
        protected static readonly String SettingsFile;

        static FormTest()
        {
            String config = Path.Combine(Path.GetTempPath(), "PasswordMakerTests-" + Guid.NewGuid());
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            SettingsFile = Path.Combine(config, "PasswordMaker", "PasswordMaker.xml");
        }

        // a shown PasswordMaker window, started from the given settings file, or from none
        protected static PasswordMaker Start(String settingsXml = null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.Delete(SettingsFile);
            if (settingsXml != null)
            {
                File.WriteAllText(SettingsFile, settingsXml);
            }
            PasswordMaker form = new PasswordMaker();
            form.Show();
            return form;
        }

        protected static T Find<T>(Control form, String name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        protected static object Field(object target, String name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        protected static void Call(object target, String method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        // lets the form's timers and window messages run for a while, until done() holds
        protected static void Pump(Func<bool> done, int milliseconds = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
