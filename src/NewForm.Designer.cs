namespace HotKeyApp
{
    partial class NewForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.New_Script = new System.Windows.Forms.Button();
            this.ScriptcomboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.KzCombox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ZiMuCombo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(170, 242);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(85, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(467, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "指定热键,并选择要执行的脚本,如果没有需要的脚本,点下\"新建脚本\"按钮,建立新脚本.";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(0, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(488, 42);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.New_Script);
            this.groupBox2.Controls.Add(this.ScriptcomboBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.KzCombox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.ZiMuCombo);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(21, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(409, 176);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "指定热键";
            // 
            // New_Script
            // 
            this.New_Script.Location = new System.Drawing.Point(297, 120);
            this.New_Script.Name = "New_Script";
            this.New_Script.Size = new System.Drawing.Size(83, 20);
            this.New_Script.TabIndex = 16;
            this.New_Script.Text = "新建脚本";
            this.New_Script.UseVisualStyleBackColor = true;
            this.New_Script.Click += new System.EventHandler(this.New_Script_Click_1);
            // 
            // ScriptcomboBox
            // 
            this.ScriptcomboBox.FormattingEnabled = true;
            this.ScriptcomboBox.Location = new System.Drawing.Point(122, 120);
            this.ScriptcomboBox.Name = "ScriptcomboBox";
            this.ScriptcomboBox.Size = new System.Drawing.Size(145, 20);
            this.ScriptcomboBox.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "选择脚本:";
            // 
            // KzCombox
            // 
            this.KzCombox.FormattingEnabled = true;
            this.KzCombox.Location = new System.Drawing.Point(122, 37);
            this.KzCombox.Name = "KzCombox";
            this.KzCombox.Size = new System.Drawing.Size(145, 20);
            this.KzCombox.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "按下控制键：";
            // 
            // ZiMuCombo
            // 
            this.ZiMuCombo.FormattingEnabled = true;
            this.ZiMuCombo.Location = new System.Drawing.Point(122, 80);
            this.ZiMuCombo.Name = "ZiMuCombo";
            this.ZiMuCombo.Size = new System.Drawing.Size(145, 20);
            this.ZiMuCombo.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "按下热键：";
            // 
            // NewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 277);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.Name = "NewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置热键";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewForm_FormClosing);
            this.Load += new System.EventHandler(this.NewForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button New_Script;
        private System.Windows.Forms.ComboBox ScriptcomboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox KzCombox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ZiMuCombo;
        private System.Windows.Forms.Label label2;
    }
}
