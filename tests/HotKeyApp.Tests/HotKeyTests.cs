using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HotKeyApp.Tests
{
    public class HotKeyTests : AppTest
    {
        [Fact]
        public void MainWindowListsStoredRowsWithTheirLabels()
        {
            Store("1", "f1", "0", "a");
            Store("2", "B", "1", "b");
            Store("3", "f12", "2", "c");
            Store("4", "Z", "3", "d");

            ListView list = Find<ListView>(StartMain(), "listView1");

            Assert.Equal(new[] { "无 f1 a", "Ctrl B b", "Alt f12 c", "Ctrl+Alt Z d" },
                list.Items.Cast<ListViewItem>().Select(item => string.Join(" ", Row(item))));
        }

        [Fact]
        public void OkStoresTheHotKeyAndAddsTheListRow()
        {
            Store("1", "A", "0", "old");
            MainForm main = StartMain();
            NewForm newForm = OpenNewForm(main);
            Find<ComboBox>(newForm, "KzCombox").Text = "Ctrl键";
            Find<ComboBox>(newForm, "ZiMuCombo").Text = "f5";
            Find<ComboBox>(newForm, "ScriptcomboBox").Text = "run";

            Assert.Equal("添加成功", MessageOf(() => Find<Button>(newForm, "button1").PerformClick()));

            Assert.Equal(new[] { "1 A 0 old", "2 f5 1 run" }, Rows());
            Assert.Equal(new[] { "Ctrl", "f5", "run" }, Row(Find<ListView>(main, "listView1").Items[1]));
        }

        [Fact]
        public void ASameKeyWithTheSameModifierOrAnUnknownModifierIsRefused()
        {
            Store("1", "f5", "0", "a");
            Store("2", "f5", "2", "b");
            MainForm main = StartMain();
            NewForm newForm = OpenNewForm(main);
            Find<ComboBox>(newForm, "KzCombox").Text = "Alt键";
            Find<ComboBox>(newForm, "ZiMuCombo").Text = "f5";

            Assert.Equal("你定义的热键已经存在，请重新选择", MessageOf(() => Find<Button>(newForm, "button1").PerformClick()));
            Find<ComboBox>(newForm, "KzCombox").Text = "Shift";
            Assert.Equal("请选择控制键", MessageOf(() => Find<Button>(newForm, "button1").PerformClick()));

            Assert.Equal(2, Rows().Count);
            Assert.Equal(2, Find<ListView>(main, "listView1").Items.Count);
        }
    }
}
