using GenericHid;
using GenericHid.Util;
using Launcher;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GenericHid.Tests
{
    /// <summary>
    /// Starts the main window as the program does, with the device stand-in on the line, and
    /// drives controls through their events; message boxes and modal windows are closed by a
    /// Forms timer so that no test waits on a person.
    /// </summary>
    static class Ui
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        // Both windows find the catalogue beside the running program, which is the test host here.
        public static readonly string Catalogue = Path.Combine(Application.StartupPath, "LocalData", "fenlenex.xml");
        public static DeviceStandIn Device;
        public static List<string> Messages = new List<string>();
        public static bool ClosedByTest;

        static Ui()
        {
            // The program reads its folders as BaseDirectory + "Languages\\", with the closing
            // separator a program's own domain has; xunit's test domain leaves it off.
            ((AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(AppDomain.CurrentDomain)).ApplicationBase = Dir;
        }

        public static HomeForm Start(string catalogue = "<Powers />")
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Catalogue));
            File.WriteAllText(Catalogue, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + catalogue);
            new SerialPortBox("stand-in", ControlUntil.BaudRate).SerialPort = Device = new DeviceStandIn(Path.Combine(Dir, "driver.txt"));
            Intent.dict[Intent.isOLCEnable] = false;
            Messages.Clear();
            return new HomeForm();
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static void MouseDown(Control control)
        {
            Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        public static void Enter(TextBox box, string text)
        {
            box.Text = text;
            Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        public static byte[] Memory(int address, int register)
        {
            return Device.Memory[DeviceStandIn.Key(address, register)];
        }

        /// <summary>
        /// Runs action; while it runs, every message box is recorded and closed, and a window of
        /// type T is handed to inspect once it shows, then closed. Without inspect, a window that
        /// does not close by itself within 10 s is closed and ClosedByTest set.
        /// </summary>
        public static void Modal<T>(Action action, Action<T> inspect = null) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            int ticks = 0;
            ClosedByTest = false;
            timer.Tick += delegate
            {
                ticks++;
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(Get<string>(form, "msgbox_text"));
                        form.Close();
                    }
                    else if (form is T && form.Visible && (inspect != null || ticks > 100))
                    {
                        ClosedByTest = inspect == null;
                        inspect?.Invoke((T)form);
                        inspect = null;
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}
