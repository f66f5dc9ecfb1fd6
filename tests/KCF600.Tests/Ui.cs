using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KCF600;
using KCF600.Properties;
using Xunit;

// The program keeps its state in statics (Util.listKC600, Settings): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KCF600.Tests
{
    /// <summary>
    /// Drives the program as a user would: runs a test on an STA thread with a message loop,
    /// logs in through the login window, and answers the dialogs the program opens.
    /// </summary>
    public static class Ui
    {
        public static readonly string Samples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples");

        /// <summary>Texts of the message boxes shown since the test started (each answered OK).</summary>
        public static readonly List<string> Messages = new List<string>();

        private static readonly List<Func<Form, bool>> handlers = new List<Func<Form, bool>>();
        private static readonly HashSet<Form> seen = new HashSet<Form>();
        private static Exception handlerFailure;

        /// <summary>Runs body on an STA thread, with the dialog driver ticking; rethrows what it throws.</summary>
        public static void Run(Action body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                Messages.Clear();
                handlerFailure = null;
                handlers.Clear();
                seen.Clear();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => Drive();
                timer.Start();
                try { body(); }
                catch (Exception ex) { failure = ex; }
                finally
                {
                    failure = handlerFailure ?? failure;
                    timer.Stop();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        f.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(1)))
                throw new TimeoutException("the program did not come back (an unanswered dialog?)");
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// The next window the program opens whose handler returns true is answered by it (it
        /// must close the window or leave it for the test). Handlers are tried in order.
        /// </summary>
        public static void OnDialog(Func<Form, bool> handler)
        {
            handlers.Add(handler);
        }

        /// <summary>Answers the next window of type T with action.</summary>
        public static void OnDialog<T>(Action<T> action) where T : Form
        {
            OnDialog(f => { if (!(f is T t)) return false; action(t); return true; });
        }

        private static void Drive()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.Modal || seen.Contains(form))
                    continue;
                seen.Add(form);
                // Run from the message queue rather than in this tick: under Mono a timer does not
                // tick again while its handler runs, and a handler may open further dialogs.
                form.BeginInvoke((Action)(() => Answer(form)));
            }
        }

        private static void Answer(Form form)
        {
            // The list is walked on a copy, since a handler's own dialogs come back here.
            bool answered = false;
            foreach (Func<Form, bool> handler in handlers.ToList())
            {
                try
                {
                    answered = handler(form);
                }
                catch (Exception ex)
                {
                    // A failed check in a handler ends the test with that failure.
                    handlerFailure = handlerFailure ?? ex;
                    answered = true;
                    form.Close();
                }
                if (answered)
                {
                    handlers.Remove(handler);
                    break;
                }
            }
            if (!answered && form.GetType().FullName.Contains("MessageBox") && form.GetType().Namespace != "KCF600")
            {
                // A MessageBox: its text is kept and it is answered OK.
                Messages.Add(string.Join(" | ", AllTexts(form)));
                form.DialogResult = DialogResult.OK;
                form.Close();
            }
        }

        private static IEnumerable<string> AllTexts(Form form)
        {
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (field.FieldType == typeof(string) && field.GetValue(form) is string s && s.Length > 0)
                    yield return s;
        }

        /// <summary>
        /// A new empty installation folder "Default" in a new workspaces folder, holding copies
        /// of the named sample files; the program's settings point at it.
        /// </summary>
        public static string NewWorkspace(params string[] samples)
        {
            string dir = Path.Combine(Path.GetTempPath(), "kcf600-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Path.Combine(dir, "Default"));
            foreach (string sample in samples)
                File.Copy(Path.Combine(Samples, sample), Path.Combine(dir, "Default", sample));
            Settings.Default.Workspaces_dir = dir;
            Settings.Default.current_workspace = "\\Default";
            Settings.Default.app_language = "English";
            return dir;
        }

        /// <summary>Starts the program and logs in through its login window.</summary>
        public static MainForm Login(int userType, string password)
        {
            OnDialog<UserConnect>(login =>
            {
                Field<ComboBox>(login, "cbUserType").SelectedIndex = userType;
                Field<TextBox>(login, "txtPassword").Text = password;
                Field<Button>(login, "btnConnect").PerformClick();
            });
            MainForm main = new MainForm();
            main.Show();
            return main;
        }

        /// <summary>Answers the next open or save file dialog with path.</summary>
        public static void OnFileDialog(string path)
        {
            OnDialog(f =>
            {
                if (f.GetType().FullName != "System.Windows.Forms.CommonDialog+DialogForm")
                    return false;
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                return true;
            });
        }

        /// <summary>Lets the program handle its pending messages for a moment.</summary>
        public static void Pump(int ms = 200)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a private event handler or method of the program, as its control would.</summary>
        public static object Call(object owner, string method, params object[] args)
        {
            MethodInfo m = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(owner, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>Clicks a menu item of the main window by its field name.</summary>
        public static void Menu(MainForm main, string item)
        {
            Field<ToolStripMenuItem>(main, item).PerformClick();
        }
    }
}
