using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace HotKeyApp.Tests
{
    public class ScriptTests : AppTest
    {
        private MainForm main;
        private NewForm newForm;
        private NewScriptForm editor;

        private void OpenEditor()
        {
            this.main = StartMain();
            this.newForm = OpenNewForm(this.main);
            Find<Button>(this.newForm, "New_Script").PerformClick();
            Application.DoEvents();
            this.editor = Open<NewScriptForm>();
        }

        private void Click(string button)
        {
            Find<Button>(this.editor, button).PerformClick();
        }

        private string Save()
        {
            ToolStrip toolStrip = Find<ToolStrip>(this.editor, "toolStrip1");
            return MessageOf(() => toolStrip.Items["SaveScriptToolBar"].PerformClick());
        }

        [Fact]
        public void SaveWritesEachEntryInGb2312()
        {
            this.OpenEditor();
            Find<TextBox>(this.editor, "InputTextBox").Text = "你好";
            this.Click("InsertInput");
            Find<ComboBox>(this.editor, "KeyCombo").Text = "f5";
            this.Click("InsertKeyEventButton");
            Find<RadioButton>(this.editor, "UpradioButton").Checked = true;
            this.Click("InsertKeyEventButton");
            Find<TabControl>(this.editor, "tabControl1").SelectedIndex = 1;
            Find<TextBox>(this.editor, "XtextBox").Text = "10";
            Find<TextBox>(this.editor, "YtextBox").Text = "20";
            this.Click("InsertMouseMove");
            ComboBox downUp = Find<ComboBox>(this.editor, "DownUp");
            foreach (string button in new[] { "LeftMouseButton", "RightMouseButton" })
            {
                Find<RadioButton>(this.editor, button).Checked = true;
                downUp.Text = "按下";
                this.Click("InsertMouseDownUp");
                downUp.Text = "抬起";
                this.Click("InsertMouseDownUp");
            }
            Find<TextBox>(this.editor, "ScriptName").Text = "demo";

            Assert.Null(this.Save());

            string expected = "键盘输入文字:你好;\r\n键盘按键按下:f5;\r\n键盘按键抬起:f5;\r\n鼠标移到:10,20;\r\n" +
                "鼠标左键按下:;\r\n鼠标左键抬起:;\r\n鼠标右键按下:;\r\n鼠标右键抬起:;\r\n";
            Assert.Equal(Encoding.GetEncoding("GB2312").GetBytes(expected), File.ReadAllBytes(Path.Combine(ScriptDir, "demo.txt")));
        }

        [Fact]
        public void AnEmptyNameIsRefused()
        {
            this.OpenEditor();
            this.Click("InsertInput");

            Assert.Equal("请输入脚本名称", this.Save());
            Assert.Empty(Directory.GetFiles(ScriptDir));
        }

        [Fact]
        public void ClosingReturnsToTheHotKeyDialogWithEachScriptListedOnce()
        {
            File.WriteAllText(Path.Combine(ScriptDir, "old.txt"), "");
            this.OpenEditor();
            Find<TextBox>(this.editor, "ScriptName").Text = "new";
            this.Save();

            // What the window's close button sends: WM_SYSCOMMAND with SC_CLOSE.
            Message close = Message.Create(this.editor.Handle, 0x112, (IntPtr)0xF060, IntPtr.Zero);
            typeof(NewScriptForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.editor, new object[] { close });
            Application.DoEvents();

            ComboBox scripts = Find<ComboBox>(this.newForm, "ScriptcomboBox");
            Assert.Equal(new[] { "new", "old" }, new[] { scripts.Items[0], scripts.Items[1] }.OrderBy(name => name));
            Assert.Equal(2, scripts.Items.Count);
            Assert.Equal("new", scripts.Text);
            Assert.True(this.newForm.Visible && this.main.Visible && this.editor.IsDisposed);
        }
    }
}
