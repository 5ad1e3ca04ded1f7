using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelleRia.ZENLETIX;

namespace ZENLETIX.Tests
{
    /// <summary>What the form tests share: private fields, controls by name, Mono's message boxes, unhandled exceptions, ZENLETIXGlobal without Init.</summary>
    internal static class FormsHelper
    {
        internal static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Calls o's private or protected method name, as the program's own events call it.</summary>
        internal static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>A new ZENLETIXGlobal.Instance, made without Init (no splash screen, settings or receiver check).</summary>
        internal static ZENLETIXGlobal Global()
        {
            typeof(ZENLETIXGlobal).GetField("global", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Activator.CreateInstance(typeof(ZENLETIXGlobal), true));
            return ZENLETIXGlobal.Instance;
        }

        /// <summary>Until disposed, answers each message box Mono shows (Cancel: closes it) and keeps its text in texts.</summary>
        internal static Timer CloseMessageBoxes(List<string> texts, DialogResult answer = DialogResult.Cancel)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Get<string>(box, "msgbox_text"));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs action and the messages it leaves; returns what a form's message handling let through (on Windows, the unhandled-exception dialog).</summary>
        internal static Exception Unhandled(Action action)
        {
            Exception thrown = null;
            System.Threading.ThreadExceptionEventHandler handler = delegate (object sender, System.Threading.ThreadExceptionEventArgs e) { thrown = thrown ?? e.Exception; };
            Application.ThreadException += handler;
            try
            {
                action();
                Application.DoEvents();   // also takes a quit message Application.Exit posts; no message loop runs here
            }
            finally
            {
                Application.ThreadException -= handler;
            }
            return thrown;
        }

        /// <summary>Runs action, answering each message box it shows; returns their texts.</summary>
        internal static List<string> Messages(Action action, DialogResult answer = DialogResult.Cancel)
        {
            List<string> texts = new List<string>();
            using (CloseMessageBoxes(texts, answer)) action();
            return texts;
        }
    }
}
