using FenleNex;
using GenericHid.Configuration_Management;
using GenericHid.Languages;
using GenericHid.Util;
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GenericHid
{
    /// <summary>
    /// 主界面：编辑参数，写入设定盒或电源
    /// </summary>
    public partial class HomeForm : Form
    {
        internal static HomeForm FrmMy = null;

        //当前机型的额定功率、电压和电流范围
        public int Power, Volt_Max, Volt_Min, Lo_Max, Lo_Min;
        //定时灯参数，布局同 TimerSettingUI
        public byte[] TimerPmwArray = new byte[30];

        private bool isEnglish = false;
        private string xmlPath = Application.StartupPath + "\\LocalData\\fenlenex.xml";

        public HomeForm()
        {
            FrmMy = this;
            InitializeComponent();
            LoadPowers();
            portComboBox.Items.AddRange(SerialPort.GetPortNames());
            if (portComboBox.Items.Count > 0)
            {
                portComboBox.SelectedIndex = 0;
            }
            // Language.SetLanguage 写入这些窗口的文字，所以启动时各建一个，不显示
            new ChangeVal();
            new ManageConfigForm();
            new RenameConfigForm();
            new CreateConfigForm();
            new CreateModelForm();
            new ReadConfigForm();
            new ReadBoxForm(SerialPortBox.serialPortBox);
            new ReadPowerForm(SerialPortBox.serialPortBox);
            new Language("Chinese").SetLanguage();
        }

        /// <summary>
        /// 读取机型库到 ControlUntil.powerCla，并刷新机型列表
        /// </summary>
        private void LoadPowers()
        {
            try
            {
                using (FileStream stream = new FileStream(xmlPath, FileMode.Open, FileAccess.Read))
                {
                    ControlUntil.powerCla = (Powers)new XmlSerializer(typeof(Powers)).Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("机型库读取失败：" + ex.Message);
            }
            Model_comboBox.Items.Clear();
            foreach (Power power in ControlUntil.powerCla.Data)
            {
                Model_comboBox.Items.Add(power.Name);
            }
        }

        //中英文切换
        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isEnglish = false;
            new Language("Chinese").SetLanguage();
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isEnglish = true;
            new Language("English").SetLanguage();
        }
    }
}
