/*
 * Builds a form that only hosts thirteen public controls in one flow panel, and exposes the latest
 * instance through a static field so other code can reach those controls.
 */
using System.Windows.Forms;

namespace GenericHid
{
    /// <summary>
    /// 读取配置窗口：主界面启动时创建一次，供 Language.SetLanguage 写入文字，不显示
    /// </summary>
    public class ReadConfigForm : Form
    {
        /// <summary>
        /// Each constructor call overwrites this, so a later instance replaces an earlier one; it
        /// stays null until one is built.
        /// </summary>
        internal static ReadConfigForm FrmReadConfig = null;

        /// <summary>
        /// Created by field initializers, which run before the constructor body, so every control
        /// exists when the panel is built.
        /// </summary>
        public TextBox textBox1 = new TextBox();
        public TextBox textBox32 = new TextBox();
        public RadioButton radioButton5 = new RadioButton();
        public RadioButton radioButton4 = new RadioButton();
        public RadioButton radioButton6 = new RadioButton();
        public TextBox textBox29 = new TextBox();
        public TextBox textBox30 = new TextBox();
        public CheckBox checkBox1 = new CheckBox();
        public CheckBox checkBox2 = new CheckBox();
        public CheckBox checkBox3 = new CheckBox();
        public CheckBox checkBox4 = new CheckBox();
        public CheckBox checkBox5 = new CheckBox();
        public CheckBox checkBox6 = new CheckBox();

        public ReadConfigForm()
        {
            FrmReadConfig = this;
            // No control gets a position; the panel places them in the order listed here.
            this.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, Controls = { textBox1, textBox32, radioButton5, radioButton4, radioButton6, textBox29, textBox30, checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6 } });
        }
    }
}
