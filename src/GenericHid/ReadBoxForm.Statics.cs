/*
 * Holds static state shared by the ReadBoxForm parts: one reference each to a SerialPortBox and a
 * ReadBoxForm, the NTC_RT range constants with their table, and two delegate signatures.
 */
using System.Windows.Forms;

namespace GenericHid
{
    public partial class ReadBoxForm : Form
    {

        internal static SerialPortBox SerialPortBox1 = null;
        internal static ReadBoxForm FrmBox = null;

        private static readonly int NTC_RT_MIN = 50;
        private static readonly int NTC_RT_MAX = 125;
        private static readonly int NTC_RT_SIZE = 16;
        private static readonly int NTC_RT_STEP = 5;

        /// <summary>
        /// The sixteen values fall strictly; NTC_RT_SIZE matches them, and (125 - 50) / 5 + 1 = 16
        /// steps span NTC_RT_MIN to NTC_RT_MAX.
        /// </summary>
        private static readonly int[] NtcRtTable = new int[] { 4133, 3516, 3004, 2578, 2221, 1921, 1667, 1451, 1268, 1111, 976, 860, 761, 675, 602, 538 };

        delegate void UpdateModel(int ID);

        delegate void UpdatePorchLightInfo(byte[] date);
    }

}
