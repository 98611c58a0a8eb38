/*
 * A Windows Forms timer ticking every 100 ms scans the visible open forms, records each new one
 * once in Seen, and hands it to the first queued answer whose test matches; each answer is used
 * once, and each form takes at most one answer. Tests queue answers with Answer or AnswerMessage
 * before calling code that opens modal dialogs, because such a call does not return until the
 * timer, which still ticks inside the dialog's own message loop, has answered it. Pump runs the
 * message loop until a condition holds or time runs out, and Field, Call and Click reach private
 * members by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace belsaRix.Tests
{
    // drives the Windows Forms program on the test thread: pumps its messages and answers the
    // dialogs it opens, which run modal loops of their own
    public class FormsDriver : IDisposable
    {
        /// <summary>
        /// This is the Windows Forms timer, so it ticks only while this thread pumps messages: in
        /// DoEvents, in a modal loop or in Application.Run.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 100 };
        /// <summary>
        /// Pairs of a test and an action, checked in the order they were queued.
        /// </summary>
        private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> _answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        /// <summary>
        /// Without this set, a form still open after its answer could take a second queued answer
        /// on a later tick.
        /// </summary>
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        public readonly List<string> Seen = new List<string>();

        public FormsDriver()
        {
            _timer.Tick += (s, e) =>
            {
                // ToList takes a copy, because an answer can close a form and change OpenForms
                // during the loop.
                foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (_seen.Add(form))
                    {
                        Seen.Add(Describe(form));
                    }
                    // When nothing matches, FirstOrDefault gives the default pair, whose Key is
                    // null.
                    var answer = _answers.FirstOrDefault(a => a.Key(form));
                    if (answer.Key != null && _answered.Add(form))
                    {
                        _answers.Remove(answer);
                        answer.Value(form);
                    }
                }
            };
            _timer.Start();
        }

        public static string Describe(Form form)
        {
            // A form with a private msgbox_text field, such as the message box form, is described
            // by that text and any other form by its caption, e.g. "LicenceAgreement: belsaRix
            // licence agreement".
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return form.GetType().Name + ": " + (text != null ? text.GetValue(form) : form.Text);
        }

        // the next open form of type T gets this answer
        public void Answer<T>(Action<T> answer) where T : Form
        {
            _answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => answer((T)f)));
        }

        public void AnswerMessage(DialogResult result = DialogResult.OK)
        {
            // Setting DialogResult on a modal form closes it and ends its modal loop.
            _answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f => { f.DialogResult = result; }));
        }

        public static void Pump(Func<bool> until, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // If the time runs out first, the assertion below fails with "timed out".
            while (!until() && DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(until(), "timed out");
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] arguments)
        {
            // Given a Type, a static method of that type is called with no target, as in
            // Call(Program, "InitApplication", form).
            Type type = owner as Type ?? owner.GetType();
            return type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Invoke(owner is Type ? null : owner, arguments);
        }

        public static void Click(Form form, string buttonName)
        {
            Field<Button>(form, buttonName).PerformClick();
        }

        public void Dispose()
        {
            _timer.Dispose();
            // Every form still open is disposed, including any that the test left open.
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }
    }
}
