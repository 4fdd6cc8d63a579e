using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HotKeyApp.Tests
{
    /// <summary>
    /// Runs the program's forms in the test host, with a new HotKey.mdb and an empty script folder
    /// beside this build's HotKeyApp.exe for each test; closes the forms that a test leaves open.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        // Mono reads Application.StartupPath from the command line, which here is the test host's:
        // it is pointed at HotKeyApp.exe so that the forms use the files beside it.
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        protected static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        protected static readonly string ScriptDir = Path.Combine(Dir, "script");

        protected AppTest()
        {
            mono_runtime_set_main_args(1, new[] { Path.Combine(Dir, "HotKeyApp.exe") });
            File.Delete(Path.Combine(Dir, "HotKey.mdb"));
            if (Directory.Exists(ScriptDir))
            {
                Directory.Delete(ScriptDir, true);
            }
            Directory.CreateDirectory(ScriptDir);
            Sql(File.ReadAllText(Path.Combine(Dir, "HotKey.sql")));
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                form.Close();
            }
            Application.DoEvents();
        }

        private static OleDbConnection Connect()
        {
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(Dir, "HotKey.mdb"));
            conn.Open();
            return conn;
        }

        private static void Sql(string sql)
        {
            OleDbConnection conn = Connect();
            new OleDbCommand(sql, conn).ExecuteNonQuery();
            conn.Close();
        }

        protected static void Store(string id, string key, string kz, string script)
        {
            OleDbConnection conn = Connect();
            OleDbCommand cmd = new OleDbCommand("INSERT INTO HotKey (ID, 字母, 控制, 执行) VALUES (?, ?, ?, ?)", conn);
            cmd.Parameters.AddWithValue("@id", id);
            cmd.Parameters.AddWithValue("@key", key);
            cmd.Parameters.AddWithValue("@kz", kz);
            cmd.Parameters.AddWithValue("@script", script);
            cmd.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>The stored rows as "ID 字母 控制 执行".</summary>
        protected static List<string> Rows()
        {
            OleDbConnection conn = Connect();
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM HotKey", conn).ExecuteReader();
            List<string> rows = new List<string>();
            while (reader.Read())
            {
                rows.Add(reader["ID"] + " " + reader["字母"] + " " + reader["控制"] + " " + reader["执行"]);
            }
            reader.Close();
            conn.Close();
            return rows;
        }

        protected static T Find<T>(Control form, string name) where T : class
        {
            return form.Controls.Find(name, true)[0] as T;
        }

        protected static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        protected static string[] Row(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        protected static MainForm StartMain()
        {
            MainForm main = new MainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Opens 设置热键 through the main window's button.</summary>
        protected static NewForm OpenNewForm(MainForm main)
        {
            Find<Button>(main, "button1").PerformClick();
            Application.DoEvents();
            return Open<NewForm>();
        }

        /// <summary>Runs click, which shows a modal message box; closes the box and returns its text.</summary>
        protected static string MessageOf(Action click)
        {
            string text = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    timer.Stop();
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            click();
            timer.Dispose();
            return text;
        }

        /// <summary>Presses keys on the X display with xdotool, then pumps messages until done or 5 s.</summary>
        protected static bool Press(string keys, Func<bool> done)
        {
            Process.Start("xdotool", "key " + keys).WaitForExit();
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }
    }
}
