/*
 * Provides test helpers for driving WinForms forms and for isolating each test's starting state.
 * Ui reaches private fields and handlers by reflection, pumps messages while waiting on a
 * condition, and closes message boxes shown during an action. StartFolder builds a temporary
 * folder from files beside the test exe and makes it the working directory. It also saves and then
 * deletes the Software\WelveLio registry key, and its Dispose restores both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The forms read the working directory and the user's registry: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelveLio.Tests
{
    static class Ui
    {
        public static T Get<T>(object o, string field)
        {
            // GetField returns null for a missing or public field, so a wrong name fails here with
            // NullReferenceException; the cast throws if the field is not a T.
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Runs a private event handler, as a click does</summary>
        public static void Click(object o, string handler)
        {
            // The handler gets a null sender and EventArgs.Empty, so one declared with another
            // EventArgs type makes Invoke throw.
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Pumps the form's messages until the condition holds or the time is up</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 5)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checked once more so that a condition that became true at the deadline still counts.
            return condition();
        }

        /// <summary>Runs the action, closing the message boxes it shows; returns their texts</summary>
        public static List<string> CloseMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // A Forms timer ticks on the UI thread only while messages are pumped, as inside a
                // modal MessageBox.Show loop started by action.
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add(Get<string>(form, "msgbox_text"));
                            form.Close();
                            // At most one box is closed per tick, so three boxes take at least 300
                            // ms.
                            return;
                        }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }

    /// <summary>
    /// A folder to start the program in (ge.ico, profiles/, tmp/), as the build lays out beside the
    /// exe, on a fresh trial. The registry key Software\WelveLio is put back afterwards.
    /// </summary>
    class StartFolder : IDisposable
    {
        const string Key = @"Software\WelveLio";
        public readonly string Path;
        private readonly string oldDirectory = Directory.GetCurrentDirectory();
        private readonly Dictionary<string, object> oldValues;

        public StartFolder()
        {
            string exeFolder = AppDomain.CurrentDomain.BaseDirectory;
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "welvelio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(System.IO.Path.Combine(Path, "tmp"));
            Directory.CreateDirectory(System.IO.Path.Combine(Path, "profiles", "sample"));
            File.Copy(System.IO.Path.Combine(exeFolder, "ge.ico"), System.IO.Path.Combine(Path, "ge.ico"));
            File.Copy(System.IO.Path.Combine(exeFolder, "profiles", "sample", "config.xml"),
                System.IO.Path.Combine(Path, "profiles", "sample", "config.xml"));
            Directory.SetCurrentDirectory(Path);

            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(Key))
            {
                if (rk != null)
                {
                    // oldValues stays null when the key did not exist, so Dispose then leaves no
                    // key behind.
                    oldValues = new Dictionary<string, object>();
                    foreach (string name in rk.GetValueNames())
                        oldValues[name] = rk.GetValue(name);
                }
            }
            // The false argument means a missing key throws nothing.
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
        }

        public void SetTrialValue(string name, DateTime date)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(Key))
                rk.SetValue(name, date.ToString("MM/dd/yyyy"));
        }

        public void Dispose()
        {
            // The working directory is restored first, because Windows cannot delete a folder that
            // is still the process's current directory.
            Directory.SetCurrentDirectory(oldDirectory);
            Directory.Delete(Path, true);
            // Values written during the test are removed before the saved ones are written back.
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
            if (oldValues != null)
            {
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(Key))
                    foreach (KeyValuePair<string, object> value in oldValues)
                        rk.SetValue(value.Key, value.Value);
            }
        }
    }
}
