// Launcher: runs the main window with the device stand-in on its serial line, the way to try the
// program without a device.
using GenericHid;
using GenericHid.Util;
using System;
using System.IO;
using System.Windows.Forms;

namespace Launcher
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SerialPortBox box = new SerialPortBox("stand-in", ControlUntil.BaudRate);
            box.SerialPort = new DeviceStandIn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "driver.txt"));
            Application.Run(new HomeForm());
        }
    }
}
