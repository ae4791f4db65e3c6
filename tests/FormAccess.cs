using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LDTeditor.Tests
{
    /// <summary>
    /// Reaches the editor's private controls and handlers, as a user reaches them on screen.
    /// </summary>
    internal static class FormAccess
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(this object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static object Call(this object target, string name, params object[] arguments)
        {
            MethodInfo method = target.GetType().GetMethods(Any).Single(candidate => candidate.Name == name && candidate.GetParameters().Length == arguments.Length);
            try
            {
                return method.Invoke(method.IsStatic ? null : target, arguments);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Lets the window handle its messages (background workers, timers) until the condition
        /// holds, for ten seconds at the most.
        /// </summary>
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action and closes every modal window (message boxes, dialogs) that opens
        /// meanwhile, or that <paramref name="handle"/> does not close itself; returns their titles.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> handle = null)
        {
            List<string> titles = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                    {
                        titles.Add(form.Text);
                        handle?.Invoke(form);
                        if (!form.IsDisposed && form.Visible)
                        {
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return titles;
        }
    }
}
