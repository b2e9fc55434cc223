/*
 * Static state shared by the power form: single form and serial port box references, and a
 * 16-entry NTC table.
 */
using System.Windows.Forms;

namespace GenericHid
{
    public partial class ReadPowerForm : Form
    {

        internal static SerialPortBox SerialPortBox1 = null;
        internal static ReadPowerForm FrmPower = null;

        /// <summary>
        /// Table entry i pairs with 50 + 5*i, so index 15 gives 125.
        /// </summary>
        private static readonly int NTC_RT_MIN = 50;
        private static readonly int NTC_RT_MAX = 125;
        private static readonly int NTC_RT_SIZE = 16;
        private static readonly int NTC_RT_STEP = 5;

        private static readonly int[] NtcRtTable = new int[] { 4133, 3516, 3004, 2578, 2221, 1921, 1667, 1451, 1268, 1111, 976, 860, 761, 675, 602, 538 };

        delegate void UpdateModel(int ID);

        delegate void UpdatePorchLightInfo(byte[] date);
    }

}
