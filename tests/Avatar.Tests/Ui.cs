using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Avatar.Tests
{
    /// <summary>
    /// Runs every test's form work on one UI thread with a message loop, and answers the message
    /// boxes and preview windows that the program opens (recording their titles).
    /// </summary>
    public static class Ui
    {
        static Control marshal;
        static readonly List<string> dialogs = new List<string>();

        /// <summary>Titles of the message boxes and dialogs closed since the last Reset.</summary>
        public static List<string> Dialogs { get { lock (dialogs) return new List<string>(dialogs); } }

        /// <summary>When a yes/no box comes up, the answer given.</summary>
        public static bool AnswerYes = true;

        /// <summary>When a file dialog comes up, the file name typed into it (null: it is cancelled).</summary>
        public static string SaveAs;

        static Ui()
        {
            // The UI thread touches no static member of this class before the constructor ends
            // (that would wait for the constructor, which waits for the thread).
            var ready = new ManualResetEvent(false);
            Control created = null;
            var thread = new Thread(() =>
            {
                created = new Control();
                created.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 150 };
                timer.Tick += OnTick;
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            marshal = created;
            // Mono once crashed in libgdiplus when the test domain's fonts were freed while this
            // thread still drew: its forms are closed and the thread ended before the domain unloads.
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                marshal.Invoke(new Action(Application.ExitThread));
                thread.Join(5000);
                GC.Collect();
                GC.WaitForPendingFinalizers();
            };
        }

        /// <summary>
        /// A fresh data folder (new database and ini), the dialog record cleared, and the user
        /// signed in through the program's own sign-in.
        /// </summary>
        public static void Reset(string user = "admin")
        {
            lock (dialogs) dialogs.Clear();
            AnswerYes = true;
            SaveAs = null;
            string folder = Path.Combine(Path.GetTempPath(), "avatar-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            DBHelper.DataFolder = folder;
            Run(() => Assert.True(Program.SignIn(user)));
            Setting.IsOnlyShowOwn = false;
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void Run(Action action)
        {
            Exception error = null;
            marshal.Invoke(new Action(() =>
            {
                try { action(); } catch (Exception ex) { error = ex; }
            }));
            if (error != null) throw new Exception("On the UI thread: " + error.Message, error);
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>Lets the UI thread process pending messages.</summary>
        public static void Pump()
        {
            Run(() => Application.DoEvents());
        }

        /// <summary>Opens the main window as the program does after sign-in.</summary>
        public static FrmMain OpenMain()
        {
            return Run(() =>
            {
                foreach (Form open in new List<Form>(Application.OpenForms.Cast()))
                    if (open is FrmMain) open.Close();
                var main = new FrmMain();
                main.Show();
                Application.DoEvents();
                return main;
            });
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        static void OnTick(object sender, EventArgs e)
        {
            CloseDialogs();
        }

        static void CloseDialogs()
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
            {
                string type = form.GetType().Name;
                if (type == "DialogForm" && AnswerFileDialog(form)) continue;
                if (!type.Contains("MessageBox") && !(form is PrintPreviewDialog)) continue;
                lock (dialogs) dialogs.Add(form.Text);
                if (form is PrintPreviewDialog) { form.Close(); continue; }
                // Mono's message box buttons carry their answer in their text.
                string wanted = AnswerYes ? "Yes" : "No";
                Button answer = null;
                foreach (Control c in form.Controls)
                    if (c is Button b && (b.Text == wanted || (answer == null && b.Text == "OK"))) answer = b;
                answer?.PerformClick();
            }
        }

        /// <summary>
        /// Mono's file dialogs are a DialogForm whose owner is the FileDialog: the name is typed
        /// into its file name box and its Save/Open button pressed.
        /// </summary>
        static bool AnswerFileDialog(Form form)
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
            var owner = form.GetType().GetField("owner", any)?.GetValue(form) as FileDialog;
            if (owner == null) return false;
            lock (dialogs) dialogs.Add(form.Text);
            if (SaveAs == null) { form.Close(); return true; }
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(owner)).Text = SaveAs;
            ((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(owner)).PerformClick();
            return true;
        }

        /// <summary>Reads the database.</summary>
        public static DataTable Query(string sql)
        {
            return DBHelper.GetDataTable(new StringBuilder(sql));
        }

        /// <summary>Chooses the entry of that text, as the user does (raises SelectedIndexChanged).</summary>
        public static void Select(ComboBoxEdit cbb, string text)
        {
            for (int i = 0; i < cbb.Properties.Items.Count; i++)
                if (Convert.ToString(cbb.Properties.Items[i]) == text) cbb.SelectedIndex = i;
            Assert.Equal(text, cbb.Text);
        }

        /// <summary>Fills 新增单据 (on the UI thread): class 一年级一班, the student and the fee plan.</summary>
        public static void FillReceipt(string student, string plan)
        {
            var frm = FrmEdit.Instance;
            Select(Field<ComboBoxEdit>(frm, "cbbGrade"), "一年级一班");
            Field<GridLookUpEdit>(frm, "cbbStudentName").Text = student;
            Select(Field<ComboBoxEdit>(frm, "cbbItemMain"), plan);
        }

        /// <summary>A private field of a form (its controls), by name.</summary>
        public static T Field<T>(object owner, string name)
        {
            var field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Assert.NotNull(field);
            return (T)field.GetValue(owner);
        }

        /// <summary>Calls a private method of a form, as its event would.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            var method = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Assert.NotNull(method);
            return method.Invoke(owner, args);
        }
    }
}
