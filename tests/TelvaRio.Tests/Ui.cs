// Test helpers: a fresh working folder with the shipped data files, reflection on a form's
// private controls and handlers, and a timer that answers a modal window while it is shown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TelvaRio.Tests
{
    static class Ui
    {
        public static string NewWorkDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "telvario-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "Ellipse.txt", "ParaCoord.txt" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(dir, name));
            Environment.CurrentDirectory = dir;
            return dir;
        }

        /// <summary>
        /// ParaCoord.txt of the working folder as the windows read it.
        /// </summary>
        public static WelroLin.ParaCoord Saved()
        {
            var p = new WelroLin.ParaCoord();
            WelroLin.CTools.ReadParaSetting("ParaCoord.txt", ref p);
            return p;
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static void Set(object form, string field, object value)
        {
            form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(form, value);
        }

        public static string Text(object form, string field)
        {
            return Get<Control>(form, field).Text;
        }

        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Runs action; while it runs, the first window it opens that is not among those open
        /// before is handed to answer (which should close it). Returns that window's type name.
        /// </summary>
        public static string WhileModal(Action action, Action<Form> answer)
        {
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            string seen = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                if (modal == null || seen != null) return;
                seen = modal.GetType().Name;
                timer.Stop();
                answer(modal);
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Answers a file dialog by typing path as the file name and pressing Open or Save.
        /// </summary>
        public static Action<Form> ChooseFile(string path)
        {
            return dialog =>
            {
                foreach (ComboBox box in dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList))
                    box.Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        /// <summary>
        /// Runs action and closes the message box it shows; returns null when none appeared.
        /// </summary>
        public static string ExpectMessage(Action action)
        {
            return WhileModal(action, f => f.Close());
        }
    }
}
