using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace HotKeyApp.Tests
{
    public class PlaybackTests : AppTest
    {
        private static void WriteScript(string name, string content)
        {
            File.WriteAllText(Path.Combine(ScriptDir, name + ".txt"), content, Encoding.GetEncoding("GB2312"));
        }

        [Fact]
        public void AStoredHotKeyPlaysItsScript()
        {
            Form target = new Form();
            TextBox textBox = new TextBox();
            Panel panel = new Panel { Top = 40, Size = new Size(100, 50) };
            List<string> buttons = new List<string>();
            panel.MouseDown += (sender, e) => buttons.Add(e.Button + " down");
            panel.MouseUp += (sender, e) => buttons.Add(e.Button + " up");
            target.Controls.AddRange(new Control[] { textBox, panel });
            Store("1", "f5", "1", "play");
            StartMain();
            target.Show();
            textBox.Focus();
            Application.DoEvents();
            Point inside = panel.PointToScreen(new Point(5, 5));
            WriteScript("play", "鼠标移到:" + inside.X + "," + inside.Y + ";\r\n键盘按键按下:Q;\r\n键盘按键抬起:Q;\r\n" +
                "鼠标左键按下:;\r\n鼠标左键抬起:;\r\n鼠标右键按下:;\r\n鼠标右键抬起:;\r\n");

            Assert.True(Press("ctrl+F5", () => buttons.Count == 4), "mouse steps: " + string.Join(", ", buttons));
            Assert.Equal(inside, Cursor.Position);
            Assert.Equal("q", textBox.Text);
            Assert.Equal(new[] { "Left down", "Left up", "Right down", "Right up" }, buttons);
        }

        [Fact]
        public void HotKeysStillPlayAfterAnAddRegistersThemAgain()
        {
            Store("1", "f6", "2", "first");
            WriteScript("first", "鼠标移到:11,12;\r\n");
            WriteScript("second", "鼠标移到:21,22;\r\n");
            NewForm newForm = OpenNewForm(StartMain());
            Find<ComboBox>(newForm, "KzCombox").Text = "Ctrl键与Alt键";
            Find<ComboBox>(newForm, "ZiMuCombo").Text = "K";
            Find<ComboBox>(newForm, "ScriptcomboBox").Text = "second";
            MessageOf(() => Find<Button>(newForm, "button1").PerformClick());
            newForm.Close();

            Assert.True(Press("alt+F6", () => Cursor.Position == new Point(11, 12)), "first hotkey");
            Assert.True(Press("ctrl+alt+k", () => Cursor.Position == new Point(21, 22)), "added hotkey");
        }
    }
}
