/*
 * Lays out a group box, a text box and two buttons side by side in a fill-docked flow panel, with
 * the text box outside the group box. Each construction overwrites FrmRenameConfig with the new
 * instance.
 */
using System.Windows.Forms;

namespace GenericHid.Configuration_Management
{
    /// <summary>
    /// 重命名配置窗口：主界面启动时创建一次，供 Language.SetLanguage 写入文字，不显示
    /// </summary>
    public class RenameConfigForm : Form
    {
        internal static RenameConfigForm FrmRenameConfig = null;

        public GroupBox groupBox1 = new GroupBox();
        public TextBox textBox2 = new TextBox();
        public Button buttonOK = new Button();
        public Button button2 = new Button();

        public RenameConfigForm()
        {
            FrmRenameConfig = this;
            this.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, Controls = { groupBox1, textBox2, buttonOK, button2 } });
        }
    }
}
