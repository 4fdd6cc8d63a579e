/*
 * Lets the user pick a modifier, a key and a script, and saves that choice as a hot key. The
 * script names come from the files in the script folder under the startup path. On confirm,
 * button1_Click reads every row of the HotKey table in HotKey.mdb to reject a key-and-modifier
 * pair that is already stored and to find the next ID. It then adds a row to the caller's ListView
 * and inserts the same data into the table. The new-script button hides this form and the main
 * form and opens NewScriptForm, which comes back through ReturnMain.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace HotKeyApp
{
    public partial class NewForm : Form
    {
        /// <summary>
        /// The caller's list, which gets one row for each hot key saved here.
        /// </summary>
        public ListView myList;
        /// <summary>
        /// Used when this form closes and when ReturnMain shows the main form again.
        /// </summary>
        private MainForm myForm;
        public NewForm(ListView myListView, MainForm myForm)
        {
            InitializeComponent();
            this.myList = myListView;
            this.myForm = myForm;
        }

        private void NewForm_Load(object sender, EventArgs e)
        {
            // The key list holds F1 to F12 and then A to Z, 38 entries in all. The combo boxes
            // still accept typed text, so the key is not checked against this list.
            ZiMuCombo.Items.Add("f1");
            ZiMuCombo.Items.Add("f2");
            ZiMuCombo.Items.Add("f3");
            ZiMuCombo.Items.Add("f4");
            ZiMuCombo.Items.Add("f5");
            ZiMuCombo.Items.Add("f6");
            ZiMuCombo.Items.Add("f7");
            ZiMuCombo.Items.Add("f8");
            ZiMuCombo.Items.Add("f9");
            ZiMuCombo.Items.Add("f10");
            ZiMuCombo.Items.Add("f11");
            ZiMuCombo.Items.Add("f12");
            ZiMuCombo.Items.Add("A");
            ZiMuCombo.Items.Add("B");
            ZiMuCombo.Items.Add("C");
            ZiMuCombo.Items.Add("D");
            ZiMuCombo.Items.Add("E");
            ZiMuCombo.Items.Add("F");
            ZiMuCombo.Items.Add("G");
            ZiMuCombo.Items.Add("H");
            ZiMuCombo.Items.Add("I");
            ZiMuCombo.Items.Add("J");
            ZiMuCombo.Items.Add("K");
            ZiMuCombo.Items.Add("L");
            ZiMuCombo.Items.Add("M");
            ZiMuCombo.Items.Add("N");
            ZiMuCombo.Items.Add("O");
            ZiMuCombo.Items.Add("P");
            ZiMuCombo.Items.Add("Q");
            ZiMuCombo.Items.Add("R");
            ZiMuCombo.Items.Add("S");
            ZiMuCombo.Items.Add("T");
            ZiMuCombo.Items.Add("U");
            ZiMuCombo.Items.Add("V");
            ZiMuCombo.Items.Add("W");
            ZiMuCombo.Items.Add("X");
            ZiMuCombo.Items.Add("Y");
            ZiMuCombo.Items.Add("Z");
            ZiMuCombo.Text = "f1";
            KzCombox.Items.Add("无");
            KzCombox.Items.Add("Ctrl键");
            KzCombox.Items.Add("Alt键");
            KzCombox.Items.Add("Ctrl键与Alt键");
            KzCombox.Text = "无";
            // If the folder is missing, GetFiles throws, the empty catch swallows it, and the
            // script list stays empty.
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Application.StartupPath + @"\script");
            try
            {
                foreach (System.IO.FileInfo FI in di.GetFiles("*.*"))
                {
                    // Drops the last four characters of the file name, so "demo.txt" is listed as
                    // "demo". A name shorter than four characters throws, which ends the listing
                    // at that file.
                    ScriptcomboBox.Items.Add(FI.Name.Substring(0, FI.Name.Length - 4));
                    // Setting Text on each pass leaves the last file returned by GetFiles as the
                    // selection.
                    ScriptcomboBox.Text = FI.Name.Substring(0, FI.Name.Length - 4);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Lists the scripts again, each once.
        /// </summary>
        public void GetAllScriptName()
        {
            // Clearing first keeps a second call from listing a script twice.
            ScriptcomboBox.Items.Clear();
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Application.StartupPath + @"\script");
            try
            {
                foreach (System.IO.FileInfo FI in di.GetFiles("*.*"))
                {
                    ScriptcomboBox.Items.Add(FI.Name.Substring(0, FI.Name.Length - 4));
                    ScriptcomboBox.Text = FI.Name.Substring(0, FI.Name.Length - 4);
                }
            }
            catch (Exception)
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string mdbconn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + @"\HotKey.mdb";
            OleDbConnection conn = new OleDbConnection(mdbconn);
            OleDbCommand cmd = new OleDbCommand("SELECT  * FROM HotKey", conn);
            conn.Open();
            OleDbDataReader reader = cmd.ExecuteReader();
            int highestId = 0;
            while (reader.Read())
            {
                // The key text is compared with ordinal, case-sensitive string equality.
                if (this.ZiMuCombo.Text == reader["字母"].ToString())
                {
                    // Each modifier label maps to the code stored in the control column: none is
                    // 0, Ctrl is 1, Alt is 2, Ctrl and Alt is 3. For example, choosing Ctrl with
                    // key "A" clashes with a stored row whose key is "A" and whose code is "1".
                    if ((this.KzCombox.Text == "无") && (reader["控制"].ToString() == "0") || (this.KzCombox.Text == "Ctrl键") && (reader["控制"].ToString() == "1") ||
                        (this.KzCombox.Text == "Alt键") && (reader["控制"].ToString() == "2") || (this.KzCombox.Text == "Ctrl键与Alt键") && (reader["控制"].ToString() == "3"))
                    {
                        MessageBox.Show("你定义的热键已经存在，请重新选择");
                        // The reader and the connection are closed before each early return so the
                        // database file is released.
                        reader.Close();
                        conn.Close();
                        return;
                    }
                }
                // Not the row count: once a row is deleted, the row count would give an ID that is
                // still stored.
                highestId = Math.Max(highestId, int.Parse(reader["ID"].ToString()));
            }

            // The new ID is one past the highest stored ID, so stored IDs 1 and 5 give "6".
            string id = (highestId + 1).ToString();
                      
            // If the modifier text matches none of the four labels, nothing is added and the user
            // is asked to pick one.
            string sql = "";
            if (this.KzCombox.Text == "无")
            {
                // The first list column shows a short modifier label, followed by the key and then
                // the script name. The control code in the SQL matches the code used in the
                // duplicate check.
                ListViewItem item = myList.Items.Add("无");
                item.SubItems.Add(this.ZiMuCombo.Text);
                item.SubItems.Add(ScriptcomboBox.Text);                
                sql = "INSERT INTO HotKey (字母, 控制, Ctrl, Win, ID,执行) Values (?,'0', 'John Doe', 'CTO',?,?)";
            }
            else if (this.KzCombox.Text == "Ctrl键")
            {
                ListViewItem item = myList.Items.Add("Ctrl");
                item.SubItems.Add(this.ZiMuCombo.Text);
                item.SubItems.Add(ScriptcomboBox.Text);
                sql = "INSERT INTO HotKey (字母, 控制, Ctrl, Win, ID,执行) Values (?,'1', 'John Doe', 'CTO',?,?)";
            }
            else if (this.KzCombox.Text == "Alt键")
            {
                ListViewItem item = myList.Items.Add("Alt");
                item.SubItems.Add(this.ZiMuCombo.Text);
                item.SubItems.Add(ScriptcomboBox.Text);
                sql = "INSERT INTO HotKey (字母, 控制, Ctrl, Win, ID,执行) Values (?,'2', 'John Doe', 'CTO',?,?)";
            }
            else if (this.KzCombox.Text == "Ctrl键与Alt键")
            {
                ListViewItem item = myList.Items.Add("Ctrl+Alt");
                item.SubItems.Add(this.ZiMuCombo.Text);
                item.SubItems.Add(ScriptcomboBox.Text);
                sql = "INSERT INTO HotKey (字母, 控制, Ctrl, Win, ID,执行) Values (?,'3', 'John Doe', 'CTO',?,?)";
            }
            else
            {
                MessageBox.Show("请选择控制键");
                reader.Close();
                conn.Close();
                return;
            }
            cmd.CommandText = sql;
            // OLE DB binds "?" placeholders by position and ignores the names, so these three
            // calls must stay in the order key, ID, script.
            cmd.Parameters.AddWithValue("@key", this.ZiMuCombo.Text);
            cmd.Parameters.AddWithValue("@id", id);
            cmd.Parameters.AddWithValue("@script", ScriptcomboBox.Text);
            // The reader must be closed before ExecuteNonQuery, because the command and the
            // connection stay busy while it is open.
            reader.Close();
            cmd.ExecuteNonQuery();
            conn.Close();

            MessageBox.Show("添加成功");
        }

        private void NewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close of this form, whether or not a row was added.
            myForm.RegisterMDBHotKey();
        }

        private void New_Script_Click(object sender, EventArgs e)
        {
            // Passing this form lets NewScriptForm call ReturnMain when it finishes.
            NewScriptForm newScriptForm = new NewScriptForm(this);
            this.Hide();
            myForm.Hide();
            newScriptForm.Show();
        }

        public void ReturnMain(string str)
        {
            myForm.Show();

            // The combo box accepts free text, so the name does not have to be one of the listed
            // items.
            this.ScriptcomboBox.Text = str;
            this.Focus();
        }

        private void New_Script_Click_1(object sender, EventArgs e)
        {
            NewScriptForm newScriptForm = new NewScriptForm(this);
            this.Hide();
            myForm.Hide();
            newScriptForm.Show();
        }
    }
}
