/*
 * Arranges controls the same way as CreateConfigForm but without textBox3: fifteen public controls
 * in a fill-docked flow panel, with no events wired, reachable through FrmCreateModel once an
 * instance has been constructed.
 */
using System.Windows.Forms;

namespace GenericHid
{
    /// <summary>
    /// 创建模板窗口：主界面启动时创建一次，供 Language.SetLanguage 写入文字，不显示
    /// </summary>
    public class CreateModelForm : Form
    {
        internal static CreateModelForm FrmCreateModel = null;

        public TextBox textBox1 = new TextBox();
        public TextBox textBox32 = new TextBox();
        public CheckBox checkBox7 = new CheckBox();
        public CheckBox checkBox8 = new CheckBox();
        public CheckBox checkBox9 = new CheckBox();
        public TextBox textBox29 = new TextBox();
        public TextBox textBox30 = new TextBox();
        public CheckBox checkBox1 = new CheckBox();
        public CheckBox checkBox2 = new CheckBox();
        public CheckBox checkBox3 = new CheckBox();
        public CheckBox checkBox4 = new CheckBox();
        public CheckBox checkBox5 = new CheckBox();
        public CheckBox checkBox6 = new CheckBox();
        public Button CreateModel_butt = new Button();
        public Button Exit_butt = new Button();

        public CreateModelForm()
        {
            // A later construction replaces this reference, so static code sees the newest
            // instance.
            FrmCreateModel = this;
            // Without textBox3, every control after textBox1 sits one slot earlier than in
            // CreateConfigForm's flow.
            this.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, Controls = { textBox1, textBox32, checkBox7, checkBox8, checkBox9, textBox29, textBox30, checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, CreateModel_butt, Exit_butt } });
        }
    }
}
