using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Com.TalreFen.ImMemory;

namespace MemoryPlus.Tests
{
    /// <summary>
    /// Reaches the forms' private members as the designer wires them, and answers their dialogs.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            FieldInfo field = type.GetField(name, Any);
            object value = field != null ? field.GetValue(target) : type.GetProperty(name, Any).GetValue(target, null);
            return (T)value;
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(name, Any).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            try
            {
                return type.GetMethod(name, Any).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Calls a click or tick handler as its control would.
        /// </summary>
        public static void Raise(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        public static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "MemoryPlusTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The main window as Program starts it, with its Setting.XML in a folder of its own.
        /// </summary>
        public static FrmMain NewMain(string settingFile, params string[] args)
        {
            FrmMain frm = new FrmMain(args);
            Set(frm, "SettingFilePath", settingFile ?? Path.Combine(NewTempDir(), "Setting.XML"));
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// Disposes the window and takes its log handler off MemoryManager's static event.
        /// </summary>
        public static void Close(FrmMain frm)
        {
            Delegate handler = Delegate.CreateDelegate(typeof(AfterMemoryCleanDelegate), frm, "MemoryManager内存回收之后_AfterMemoryClean");
            MemoryManager.AfterMemoryClean -= (AfterMemoryCleanDelegate)handler;
            frm.Dispose();
        }

        /// <summary>
        /// Answers every message box shown while the result is in use; Texts holds what they said.
        /// </summary>
        public static Dialogs AnswerBoxes(DialogResult answer)
        {
            return new Dialogs(form =>
            {
                if (form.GetType().Name != "MessageBoxForm") return null;
                form.DialogResult = answer;
                return Get<string>(form, "msgbox_text");
            });
        }

        /// <summary>
        /// The folder that FormSkin unpacks its engine and skin into.
        /// </summary>
        public static string SkinTempDir
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Templates), "SkinResource"); }
        }

        /// <summary>
        /// The forms that the skin engine, as FormSkin loaded it, holds now.
        /// </summary>
        public static List<Form> SkinnedForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type engine = assembly.GetType("Sunisoft.IrisSkin.SkinEngine", false);
                if (engine != null) forms.AddRange(Get<List<Form>>(engine, "m_Forms"));
            }
            return forms;
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or ten seconds pass.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);

        [DllImport("libc")]
        private static extern int open(string path, int flags, int mode);

        [DllImport("libc")]
        private static extern int close(int fd);

        /// <summary>
        /// What the process and the programs it starts write to standard output while the action
        /// runs, waiting until that holds the expected text.
        /// </summary>
        public static string CaptureStdout(Action action, string expected)
        {
            string file = Path.Combine(NewTempDir(), "stdout.txt");
            const int WriteCreateAppend = 0x1 | 0x40 | 0x400;
            int fd = open(file, WriteCreateAppend, 420);
            int saved = dup(1);
            dup2(fd, 1);
            try
            {
                action();
                WaitFor(() => File.ReadAllText(file).Contains(expected));
            }
            finally
            {
                dup2(saved, 1);
                close(saved);
                close(fd);
            }
            return File.ReadAllText(file);
        }

        internal sealed class Dialogs : IDisposable
        {
            private readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer();
            public readonly List<string> Texts = new List<string>();

            /// <summary>
            /// Hands each modal form to answer once; what it returns, when not null, goes into Texts.
            /// </summary>
            public Dialogs(Func<Form, string> answer)
            {
                List<Form> seen = new List<Form>();
                m_Timer.Interval = 50;
                m_Timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Modal || !form.Visible || seen.Contains(form)) continue;
                        seen.Add(form);
                        string text = answer(form);
                        if (text != null) Texts.Add(text);
                    }
                };
                m_Timer.Start();
            }

            public void Dispose()
            {
                m_Timer.Dispose();
            }
        }
    }
}
