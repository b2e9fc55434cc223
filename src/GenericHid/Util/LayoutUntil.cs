using System.Drawing;
using System.Windows.Forms;

namespace GenericHid.Util
{
    /// <summary>
    /// 窗体设计代码共用的控件创建方法
    /// </summary>
    static class LayoutUntil
    {
        public static TextBox NewCaption(int x, int y, int width)
        {
            return new TextBox { Location = new Point(x, y), Size = new Size(width, 20), ReadOnly = true, BorderStyle = BorderStyle.None, TabStop = false };
        }

        public static TextBox NewValueBox()
        {
            return new TextBox { Location = new Point(15, 25), Size = new Size(80, 24), Text = "0" };
        }

        public static GroupBox NewGroup(int x, int y, int width, int height, params Control[] controls)
        {
            GroupBox group = new GroupBox { Location = new Point(x, y), Size = new Size(width, height) };
            group.Controls.AddRange(controls);
            return group;
        }

        public static TabPage NewPage(params Control[] controls)
        {
            TabPage page = new TabPage();
            page.Controls.AddRange(controls);
            return page;
        }
    }
}
