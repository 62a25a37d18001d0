using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SyreMex.Tests
{
    /// <summary>
    /// Small helpers for window tests: press a window's handlers, read its private controls, wait for the
    /// reader thread while pumping the UI, and answer the modal dialogs a window shows.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Calls a (private) method by name, e.g. a button's Click handler; with no arguments given it
        /// passes (null, EventArgs.Empty).
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            if (args.Length == 0)
                args = new object[] { null, EventArgs.Empty };
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(Any | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    try
                    {
                        return m.Invoke(target, args);
                    }
                    catch (TargetInvocationException e)
                    {
                        throw e.InnerException;
                    }
                }
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        /// <summary>Gets a (private) field by name, or else a control by its Name.</summary>
        public static T Get<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(target);
            }
            Control[] found = (target as Control)?.Controls.Find(name, true);
            if (found != null && found.Length > 0)
                return (T)(object)found[0];
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// Pumps the UI (Application.DoEvents) until the condition holds or the time runs out; returns
        /// whether it held.
        /// </summary>
        public static bool WaitUntil(Func<bool> condition, int timeoutMs = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Pumps the UI for a while.</summary>
        public static void Pump(int ms)
        {
            WaitUntil(() => false, ms);
        }

        /// <summary>
        /// Answers modal dialogs while it is alive (create it on the test's thread, e.g. in a using block).
        /// </summary>
        public static Dialogs Dialogs()
        {
            return new Dialogs();
        }
    }

    /// <summary>
    /// Answers the modal dialogs shown while it lives: a System.Windows.Forms.Timer on the test's thread
    /// keeps ticking inside a modal loop, finds the modal form in Application.OpenForms and closes it.
    /// A MessageBox gets its text recorded in <see cref="Messages"/> and is answered with the next of
    /// <see cref="Answers"/>, or else its default button. A program form is handed to <see cref="OnForm"/>,
    /// which may fill it in or press its buttons and returns the DialogResult to close it with
    /// (None: the form closes itself); with no OnForm it is closed with Cancel.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public Func<Form, DialogResult> OnForm;
        public readonly List<Form> Forms = new List<Form>();

        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly HashSet<Form> handled = new HashSet<Form>();

        public Dialogs()
        {
            timer.Tick += (s, e) => answerDialogs();
            timer.Start();
        }

        /// <summary>The last message box text, or null.</summary>
        public string Last
        {
            get { return Messages.LastOrDefault(); }
        }

        void answerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Modal || !f.Visible || !handled.Add(f))
                    continue;
                Type t = f.GetType();
                if (t.Name == "MessageBoxForm")
                {
                    // Mono's message box takes its result from the button click handlers: press the button
                    Messages.Add((string)t.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    Button[] buttons = ((Button[])t.GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Where(b => b != null).ToArray();
                    string answer = Answers.Count > 0 ? Answers.Dequeue().ToString() : null;
                    Button press = answer != null
                        ? buttons.FirstOrDefault(b => b.Text.Replace("&", "") == answer)
                        : buttons.ElementAtOrDefault((int)t.GetField("msgbox_default", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) >> 8);
                    f.BeginInvoke((Action)(() => (press ?? buttons[0]).PerformClick()));
                }
                else
                {
                    Forms.Add(f);
                    DialogResult result = OnForm != null ? OnForm(f) : DialogResult.Cancel;
                    if (result != DialogResult.None)
                        f.BeginInvoke((Action)(() => f.DialogResult = result));
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
