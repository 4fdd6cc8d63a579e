/*
 * Lets the user build a script as a list of text lines, one per keyboard or mouse action, and save
 * it as a text file. Each insert button's click handler reads the controls on its tab and appends
 * one line to ScriptlistBox, so the list order is the script order. Saving joins the lines, each
 * followed by a semicolon and CRLF, and writes them in GB2312 to a file in the script folder under
 * the startup path, named from the script-name box. When a particular system message arrives, the
 * owner NewForm given to the constructor is shown and handed the script name, and this form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace HotKeyApp
{
    public class NewScriptForm : Form
    {
        private IContainer components = null;

        private TabControl tabControl1;

        private TabPage KeyTabPage;

        private TabPage MouseTabPage;

        private ListBox ScriptlistBox;

        private ToolStrip toolStrip1;

        private ToolStripButton SaveScriptToolBar;

        private TextBox InputTextBox;

        private Label label1;

        private Button InsertInput;

        private ComboBox KeyCombo;

        private Label label2;

        private RadioButton UpradioButton;

        private RadioButton DownradioButton;

        private Button InsertKeyEventButton;

        private Label label3;

        private Label label4;

        private TextBox XtextBox;

        private Button InsertMouseMove;

        private TextBox YtextBox;

        private Label label5;

        private RadioButton LeftMouseButton;

        private Label label6;

        private ComboBox DownUp;

        private RadioButton RightMouseButton;

        private Button InsertMouseDownUp;

        private GroupBox groupBox1;

        private TextBox ScriptName;

        private Label label7;

        private Label label8;

        /// <summary>
        /// Owner form that is shown again and given the script name when this form closes; it is
        /// set before the controls are built.
        /// </summary>
        private NewForm myNewForm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs of input controls, the script list, the save button and the name
        /// box, and wires their handlers. Layout is suspended during setup and resumed at the end.
        /// DownradioButton and LeftMouseButton start checked, so each radio pair begins with a
        /// selection.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewScriptForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.KeyTabPage = new System.Windows.Forms.TabPage();
            this.InsertKeyEventButton = new System.Windows.Forms.Button();
            this.UpradioButton = new System.Windows.Forms.RadioButton();
            this.DownradioButton = new System.Windows.Forms.RadioButton();
            this.KeyCombo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.InsertInput = new System.Windows.Forms.Button();
            this.InputTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MouseTabPage = new System.Windows.Forms.TabPage();
            this.InsertMouseDownUp = new System.Windows.Forms.Button();
            this.DownUp = new System.Windows.Forms.ComboBox();
            this.RightMouseButton = new System.Windows.Forms.RadioButton();
            this.LeftMouseButton = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.InsertMouseMove = new System.Windows.Forms.Button();
            this.YtextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.XtextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ScriptlistBox = new System.Windows.Forms.ListBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.SaveScriptToolBar = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ScriptName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.KeyTabPage.SuspendLayout();
            this.MouseTabPage.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.tabControl1.Controls.Add(this.KeyTabPage);
            this.tabControl1.Controls.Add(this.MouseTabPage);
            this.tabControl1.Location = new System.Drawing.Point(12, 41);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(351, 209);
            this.tabControl1.TabIndex = 0;
            this.KeyTabPage.Controls.Add(this.InsertKeyEventButton);
            this.KeyTabPage.Controls.Add(this.UpradioButton);
            this.KeyTabPage.Controls.Add(this.DownradioButton);
            this.KeyTabPage.Controls.Add(this.KeyCombo);
            this.KeyTabPage.Controls.Add(this.label2);
            this.KeyTabPage.Controls.Add(this.InsertInput);
            this.KeyTabPage.Controls.Add(this.InputTextBox);
            this.KeyTabPage.Controls.Add(this.label1);
            this.KeyTabPage.Location = new System.Drawing.Point(4, 21);
            this.KeyTabPage.Name = "KeyTabPage";
            this.KeyTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.KeyTabPage.Size = new System.Drawing.Size(343, 184);
            this.KeyTabPage.TabIndex = 0;
            this.KeyTabPage.Text = "键盘输入:";
            this.KeyTabPage.UseVisualStyleBackColor = true;
            this.KeyTabPage.Click += new System.EventHandler(this.KeyTabPage_Click);
            this.InsertKeyEventButton.Location = new System.Drawing.Point(263, 60);
            this.InsertKeyEventButton.Name = "InsertKeyEventButton";
            this.InsertKeyEventButton.Size = new System.Drawing.Size(61, 27);
            this.InsertKeyEventButton.TabIndex = 9;
            this.InsertKeyEventButton.Text = "插入->";
            this.InsertKeyEventButton.UseVisualStyleBackColor = true;
            this.InsertKeyEventButton.Click += new System.EventHandler(this.InsertKeyEventButton_Click);
            this.UpradioButton.AutoSize = true;
            this.UpradioButton.Location = new System.Drawing.Point(107, 97);
            this.UpradioButton.Name = "UpradioButton";
            this.UpradioButton.Size = new System.Drawing.Size(47, 16);
            this.UpradioButton.TabIndex = 8;
            this.UpradioButton.Text = "抬起";
            this.UpradioButton.UseVisualStyleBackColor = true;
            this.DownradioButton.AutoSize = true;
            this.DownradioButton.Checked = true;
            this.DownradioButton.Location = new System.Drawing.Point(27, 97);
            this.DownradioButton.Name = "DownradioButton";
            this.DownradioButton.Size = new System.Drawing.Size(47, 16);
            this.DownradioButton.TabIndex = 7;
            this.DownradioButton.TabStop = true;
            this.DownradioButton.Text = "按下";
            this.DownradioButton.UseVisualStyleBackColor = true;
            this.DownradioButton.CheckedChanged += new System.EventHandler(this.DownradioButton_CheckedChanged);
            this.KeyCombo.FormattingEnabled = true;
            this.KeyCombo.Location = new System.Drawing.Point(90, 60);
            this.KeyCombo.Name = "KeyCombo";
            this.KeyCombo.Size = new System.Drawing.Size(112, 20);
            this.KeyCombo.TabIndex = 4;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "控制按键:";
            this.InsertInput.Location = new System.Drawing.Point(263, 23);
            this.InsertInput.Name = "InsertInput";
            this.InsertInput.Size = new System.Drawing.Size(61, 21);
            this.InsertInput.TabIndex = 2;
            this.InsertInput.Text = "插入->";
            this.InsertInput.UseVisualStyleBackColor = true;
            this.InsertInput.Click += new System.EventHandler(this.InsertInput_Click);
            this.InputTextBox.Location = new System.Drawing.Point(90, 23);
            this.InputTextBox.Name = "InputTextBox";
            this.InputTextBox.Size = new System.Drawing.Size(156, 21);
            this.InputTextBox.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "文字输入:";
            this.MouseTabPage.Controls.Add(this.InsertMouseDownUp);
            this.MouseTabPage.Controls.Add(this.DownUp);
            this.MouseTabPage.Controls.Add(this.RightMouseButton);
            this.MouseTabPage.Controls.Add(this.LeftMouseButton);
            this.MouseTabPage.Controls.Add(this.label6);
            this.MouseTabPage.Controls.Add(this.InsertMouseMove);
            this.MouseTabPage.Controls.Add(this.YtextBox);
            this.MouseTabPage.Controls.Add(this.label5);
            this.MouseTabPage.Controls.Add(this.XtextBox);
            this.MouseTabPage.Controls.Add(this.label4);
            this.MouseTabPage.Controls.Add(this.label3);
            this.MouseTabPage.Location = new System.Drawing.Point(4, 21);
            this.MouseTabPage.Name = "MouseTabPage";
            this.MouseTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.MouseTabPage.Size = new System.Drawing.Size(343, 184);
            this.MouseTabPage.TabIndex = 1;
            this.MouseTabPage.Text = "鼠标操作";
            this.MouseTabPage.UseVisualStyleBackColor = true;
            this.MouseTabPage.Click += new System.EventHandler(this.MouseTabPage_Click);
            this.InsertMouseDownUp.Location = new System.Drawing.Point(274, 78);
            this.InsertMouseDownUp.Name = "InsertMouseDownUp";
            this.InsertMouseDownUp.Size = new System.Drawing.Size(51, 18);
            this.InsertMouseDownUp.TabIndex = 10;
            this.InsertMouseDownUp.Text = "插入->";
            this.InsertMouseDownUp.UseVisualStyleBackColor = true;
            this.InsertMouseDownUp.Click += new System.EventHandler(this.InsertMouseDownUp_Click);
            this.DownUp.FormattingEnabled = true;
            this.DownUp.Items.AddRange(new object[]
            {
                "按下",
                "抬起"
            });
            this.DownUp.Location = new System.Drawing.Point(195, 74);
            this.DownUp.Name = "DownUp";
            this.DownUp.Size = new System.Drawing.Size(55, 20);
            this.DownUp.TabIndex = 9;
            this.DownUp.Text = "按下";
            this.RightMouseButton.AutoSize = true;
            this.RightMouseButton.Location = new System.Drawing.Point(105, 96);
            this.RightMouseButton.Name = "RightMouseButton";
            this.RightMouseButton.Size = new System.Drawing.Size(71, 16);
            this.RightMouseButton.TabIndex = 8;
            this.RightMouseButton.TabStop = true;
            this.RightMouseButton.Text = "按下右键";
            this.RightMouseButton.UseVisualStyleBackColor = true;
            this.LeftMouseButton.AutoSize = true;
            this.LeftMouseButton.Checked = true;
            this.LeftMouseButton.Location = new System.Drawing.Point(105, 74);
            this.LeftMouseButton.Name = "LeftMouseButton";
            this.LeftMouseButton.Size = new System.Drawing.Size(71, 16);
            this.LeftMouseButton.TabIndex = 7;
            this.LeftMouseButton.TabStop = true;
            this.LeftMouseButton.Text = "按下左键";
            this.LeftMouseButton.UseVisualStyleBackColor = true;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "鼠标按下:";
            this.InsertMouseMove.Location = new System.Drawing.Point(274, 41);
            this.InsertMouseMove.Name = "InsertMouseMove";
            this.InsertMouseMove.Size = new System.Drawing.Size(52, 19);
            this.InsertMouseMove.TabIndex = 5;
            this.InsertMouseMove.Text = "插入->";
            this.InsertMouseMove.UseVisualStyleBackColor = true;
            this.InsertMouseMove.Click += new System.EventHandler(this.InsertMouseMove_Click);
            this.YtextBox.Location = new System.Drawing.Point(195, 40);
            this.YtextBox.Name = "YtextBox";
            this.YtextBox.Size = new System.Drawing.Size(55, 21);
            this.YtextBox.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(172, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "Y=";
            this.XtextBox.Location = new System.Drawing.Point(126, 37);
            this.XtextBox.Name = "XtextBox";
            this.XtextBox.Size = new System.Drawing.Size(40, 21);
            this.XtextBox.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(103, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "X=";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "鼠标移动到:";
            this.ScriptlistBox.FormattingEnabled = true;
            this.ScriptlistBox.ItemHeight = 12;
            this.ScriptlistBox.Location = new System.Drawing.Point(382, 62);
            this.ScriptlistBox.Name = "ScriptlistBox";
            this.ScriptlistBox.Size = new System.Drawing.Size(352, 184);
            this.ScriptlistBox.TabIndex = 1;
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.SaveScriptToolBar
            });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(891, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            this.SaveScriptToolBar.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.SaveScriptToolBar.Image = (Image)resources.GetObject("SaveScriptToolBar.Image");
            this.SaveScriptToolBar.ImageTransparentColor = Color.Magenta;
            this.SaveScriptToolBar.Name = "SaveScriptToolBar";
            this.SaveScriptToolBar.Size = new System.Drawing.Size(37, 22);
            this.SaveScriptToolBar.Text = "保存";
            this.SaveScriptToolBar.Click += new System.EventHandler(this.SaveScriptToolBar_Click);
            this.groupBox1.Controls.Add(this.ScriptName);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(753, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(121, 179);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "脚本属性";
            this.ScriptName.Location = new System.Drawing.Point(14, 49);
            this.ScriptName.Name = "ScriptName";
            this.ScriptName.Size = new System.Drawing.Size(93, 21);
            this.ScriptName.TabIndex = 1;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "脚本名字";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(381, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "脚本内容";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(891, 292);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.ScriptlistBox);
            base.Controls.Add(this.tabControl1);
            base.MaximizeBox = false;
            base.Name = "NewScriptForm";
            this.Text = "新建脚本";
            base.Resize += new System.EventHandler(this.NewScriptForm_Resize);
            base.Load += new System.EventHandler(this.NewScriptForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.KeyTabPage.ResumeLayout(false);
            this.KeyTabPage.PerformLayout();
            this.MouseTabPage.ResumeLayout(false);
            this.MouseTabPage.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public NewScriptForm(NewForm myNewForm)
        {
            this.myNewForm = myNewForm;
            this.InitializeComponent();
        }

        private void NewScriptForm_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills KeyCombo with f1 to f12 and then A to Z, 38 entries in all, and shows A by
        /// default. The combo still accepts typed text, so the inserted key name is whatever its
        /// text is.
        /// </summary>
        private void NewScriptForm_Load(object sender, EventArgs e)
        {
            this.KeyCombo.Items.Add("f1");
            this.KeyCombo.Items.Add("f2");
            this.KeyCombo.Items.Add("f3");
            this.KeyCombo.Items.Add("f4");
            this.KeyCombo.Items.Add("f5");
            this.KeyCombo.Items.Add("f6");
            this.KeyCombo.Items.Add("f7");
            this.KeyCombo.Items.Add("f8");
            this.KeyCombo.Items.Add("f9");
            this.KeyCombo.Items.Add("f10");
            this.KeyCombo.Items.Add("f11");
            this.KeyCombo.Items.Add("f12");
            this.KeyCombo.Items.Add("A");
            this.KeyCombo.Items.Add("B");
            this.KeyCombo.Items.Add("C");
            this.KeyCombo.Items.Add("D");
            this.KeyCombo.Items.Add("E");
            this.KeyCombo.Items.Add("F");
            this.KeyCombo.Items.Add("G");
            this.KeyCombo.Items.Add("H");
            this.KeyCombo.Items.Add("I");
            this.KeyCombo.Items.Add("J");
            this.KeyCombo.Items.Add("K");
            this.KeyCombo.Items.Add("L");
            this.KeyCombo.Items.Add("M");
            this.KeyCombo.Items.Add("N");
            this.KeyCombo.Items.Add("O");
            this.KeyCombo.Items.Add("P");
            this.KeyCombo.Items.Add("Q");
            this.KeyCombo.Items.Add("R");
            this.KeyCombo.Items.Add("S");
            this.KeyCombo.Items.Add("T");
            this.KeyCombo.Items.Add("U");
            this.KeyCombo.Items.Add("V");
            this.KeyCombo.Items.Add("W");
            this.KeyCombo.Items.Add("X");
            this.KeyCombo.Items.Add("Y");
            this.KeyCombo.Items.Add("Z");
            this.KeyCombo.Text = "A";
        }

        private void KeyTabPage_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Appends the typed text unchanged after its prefix; an empty box gives a line that holds
        /// only the prefix.
        /// </summary>
        private void InsertInput_Click(object sender, EventArgs e)
        {
            this.ScriptlistBox.Items.Add("键盘输入文字:" + this.InputTextBox.Text);
        }

        /// <summary>
        /// Both radio buttons sit on KeyTabPage, so checking one clears the other and at most one
        /// line is added per click.
        /// </summary>
        private void InsertKeyEventButton_Click(object sender, EventArgs e)
        {
            if (this.DownradioButton.Checked)
            {
                this.ScriptlistBox.Items.Add("键盘按键按下:" + this.KeyCombo.Text);
            }
            if (this.UpradioButton.Checked)
            {
                this.ScriptlistBox.Items.Add("键盘按键抬起:" + this.KeyCombo.Text);
            }
        }

        private void DownradioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void MouseTabPage_Click(object sender, EventArgs e)
        {
        }

        private void label4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// X and Y are copied as typed, without any number check; for example X "100" and Y "200"
        /// give a line ending in "100,200".
        /// </summary>
        private void InsertMouseMove_Click(object sender, EventArgs e)
        {
            this.ScriptlistBox.Items.Add("鼠标移到:" + this.XtextBox.Text + "," + this.YtextBox.Text);
        }

        /// <summary>
        /// A line is added only when DownUp's text exactly equals one of the two captions it was
        /// filled with; typed text that matches neither adds nothing. Left and right sit on the
        /// same tab, so at most one branch runs.
        /// </summary>
        private void InsertMouseDownUp_Click(object sender, EventArgs e)
        {
            if (this.DownUp.Text == "按下" && this.LeftMouseButton.Checked)
            {
                this.ScriptlistBox.Items.Add("鼠标左键按下:");
            }
            if (this.DownUp.Text == "抬起" && this.LeftMouseButton.Checked)
            {
                this.ScriptlistBox.Items.Add("鼠标左键抬起:");
            }
            if (this.DownUp.Text == "按下" && this.RightMouseButton.Checked)
            {
                this.ScriptlistBox.Items.Add("鼠标右键按下:");
            }
            if (this.DownUp.Text == "抬起" && this.RightMouseButton.Checked)
            {
                this.ScriptlistBox.Items.Add("鼠标右键抬起:");
            }
        }

        private void SaveScriptToolBar_Click(object sender, EventArgs e)
        {
            // An empty name, or one with a character that a file name can't hold, is rejected; a
            // name of spaces still reaches the file path.
            if (this.ScriptName.Text == "")
            {
                MessageBox.Show("请输入脚本名称");
                return;
            }
            if (this.ScriptName.Text.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
            {
                MessageBox.Show("脚本名称不能含有 \\ / : * ? \" < > |");
                return;
            }
            // For items "a" and "b" the content becomes "a;\r\nb;\r\n"; an empty list writes an
            // empty file.
            string content = "";
            for (int i = 0; i <= this.ScriptlistBox.Items.Count - 1; i++)
            {
                content = content + this.ScriptlistBox.Items[i].ToString() + ";\r\n";
            }
            // For the name "demo" the path is the startup folder plus "\script\demo.txt".
            FileInfo fileInfo = new FileInfo(Application.StartupPath + "\\script\\" + this.ScriptName.Text + ".txt");
            // FileMode.Create replaces an existing script that has the same name.
            FileStream stream = fileInfo.Open(FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            // Closing the writer flushes its buffered text before the stream itself is closed.
            StreamWriter streamWriter = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));
            streamWriter.Write(content);
            streamWriter.Close();
            stream.Close();
        }

        /// <summary>
        /// Only this one message number and WParam pair is taken over here: the owner is shown,
        /// refreshed and given the current name, and then the form closes without passing the
        /// message on. Every other message goes to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 274 && (int)m.WParam == 61536)
            {
                this.myNewForm.Show();
                this.myNewForm.GetAllScriptName();
                this.myNewForm.ReturnMain(this.ScriptName.Text);
                base.Close();
                return;
            }
            base.WndProc(ref m);
        }
    }
}
