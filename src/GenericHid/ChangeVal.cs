/*
 * Places one label and two buttons in a flow panel that fills the form, and each construction
 * stores the new instance in FrmValue so static code can reach its public controls.
 */
using System.Windows.Forms;

namespace GenericHid
{
    /// <summary>
    /// 修改数值窗口：主界面启动时创建一次，供 Language.SetLanguage 写入文字，不显示
    /// </summary>
    public class ChangeVal : Form
    {
        internal static ChangeVal FrmValue = null;

        public Label label2 = new Label();
        public Button buttonOK = new Button();
        public Button button2 = new Button();

        public ChangeVal()
        {
            FrmValue = this;
            this.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, Controls = { label2, buttonOK, button2 } });
        }
    }
}
