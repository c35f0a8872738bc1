using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Xunit;

// The tests share UserSettings.Instance and the display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NotepadEnhanced.Tests
{
    /// <summary>
    /// Reaches the designer fields and handlers of the program's views, and waits for their work.
    /// </summary>
    internal static class TestUi
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Members).SetValue(owner, value);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, Members).Invoke(owner, args);
        }

        /// <summary>
        /// Posts the background workers' events to this thread, as in the running program.
        /// </summary>
        public static void UseWindowsFormsContext()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Runs the message loop until the condition holds, failing after 30 seconds.
        /// </summary>
        public static void PumpUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Gives the answer to each message box that opens while the action runs, and returns how
        /// many opened.
        /// </summary>
        public static int AnswerMessageBoxes(DialogResult answer, Action action)
        {
            // A timer, since Mono raises no Idle in a modal loop that DoEvents started.
            var boxes = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        boxes.Add(box);
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return boxes.Count;
        }

        public static string WriteTempFile(string name, string text)
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }
    }
}
