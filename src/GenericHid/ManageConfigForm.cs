/*
 * Holds four text boxes and five buttons in a flow panel that fills the form. The constructor
 * stores the instance in a static field, so other code can reach the form's controls through it.
 */
using System.Windows.Forms;

namespace GenericHid
{
    /// <summary>
    /// 管理配置窗口：主界面启动时创建一次，供 Language.SetLanguage 写入文字，不显示
    /// </summary>
    public class ManageConfigForm : Form
    {
        /// <summary>
        /// Each constructor call overwrites this field, so it points at the most recently built
        /// instance. It stays null until the first instance is created.
        /// </summary>
        internal static ManageConfigForm FrmManageConfig = null;

        public TextBox textBox1 = new TextBox();
        public TextBox textBox2 = new TextBox();
        public TextBox textBox3 = new TextBox();
        public TextBox textBox5 = new TextBox();
        public Button CreateConfig_butt = new Button();
        public Button DeleteConfig_butt = new Button();
        public Button CreateModel_butt = new Button();
        public Button DeleteModel_butt = new Button();
        public Button RefreshConfig_butt = new Button();

        public ManageConfigForm()
        {
            FrmManageConfig = this;
            // Controls are added in field order: the text boxes come first, then the buttons. The
            // panel wraps them to the form's width.
            this.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, Controls = { textBox1, textBox2, textBox3, textBox5, CreateConfig_butt, DeleteConfig_butt, CreateModel_butt, DeleteModel_butt, RefreshConfig_butt } });
        }
    }
}
