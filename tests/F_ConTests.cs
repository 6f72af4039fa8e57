/*
 * Runs the connection form F_Con end to end by showing it, setting its combo boxes and clicking
 * its buttons, then checking the static MyMeans fields, the button captions and colours, and the
 * line speed that stty reports for the device named by SERIAL_PORT. The Modbus port and MyMeans
 * are statics shared by every form, so each test starts from Reset, and Dispose closes the port
 * through a new form when a test leaves it open. For the same reason tests run one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using PWMS.DataClass;
using PWMS.PerForm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PWMS.Tests
{
    // Drives the real connection form as a person would, through the WinForms API.
    public class F_ConTests : IDisposable
    {
        public F_ConTests()
        {
            // xUnit builds a new instance for each test, so every test starts with English
            // captions and preset 0's settings.
            Reset();
        }

        // Puts MyMeans back, then shuts the port by a click (with a preset chosen) if a test left it
        // open.
        public void Dispose()
        {
            // Runs first so the form shown below loads preset 0 rather than whatever index the
            // test left, such as -1.
            Reset();
            // Reset leaves this flag alone, so it still tells whether the shared port is open; a
            // new form then loads in the open state and its click closes the port.
            if (MyMeans.bOpenOrClose)
            {
                using (F_Con form = Open())
                {
                    Find<Button>(form, "btnOpenOrClose").PerformClick();
                }
            }
        }

        /// <summary>
        /// Restores the defaults, with the baud rate, data bits and parity of preset 0;
        /// bOpenOrClose is kept so Dispose can still read it.
        /// </summary>
        private static void Reset()
        {
            MyMeans.bLan = false;
            MyMeans.strPortSetting = null;
            MyMeans.cboPortSIndex = 0;
            MyMeans.CBox2SIndex = 0;
            MyMeans.cboAddressIndex = 0;
            MyMeans.iBaudRate = 9600;
            MyMeans.iDataBits = 8;
            MyMeans.iParity = Parity.None;
        }

        private static string SerialPortPath()
        {
            string path = Environment.GetEnvironmentVariable("SERIAL_PORT");
            // Without SERIAL_PORT, every test that opens or queries the port fails here with this
            // message.
            if (string.IsNullOrEmpty(path))
            {
                throw new InvalidOperationException("SERIAL_PORT is unset: run the tests through stubs/serial.sh.");
            }
            return path;
        }

        private static F_Con Open()
        {
            F_Con form = new F_Con();
            form.Show();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // The search covers nested controls, and Single throws when the name matches none or
            // more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string Stty(string path)
        {
            // stty -F prints the device's current settings, among them the "speed N baud" text the
            // tests look for.
            ProcessStartInfo info = new ProcessStartInfo("stty", "-F " + path);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process stty = Process.Start(info))
            {
                // The output is read to the end before waiting, so a full pipe cannot leave both
                // processes waiting on each other.
                string output = stty.StandardOutput.ReadToEnd();
                stty.WaitForExit();
                return output;
            }
        }

        // Chooses the stand-in port and a preset, then clicks Open or Close.
        private static void Click(F_Con form, int preset)
        {
            // The Text is set rather than an item chosen, so a device path that is not in the list
            // can still be used.
            Find<ComboBox>(form, "cboPort").Text = SerialPortPath();
            // An index of -1 clears the choice, which is how the no-preset case is made.
            Find<ComboBox>(form, "comboBox2").SelectedIndex = preset;
            Find<Button>(form, "btnOpenOrClose").PerformClick();
        }

        private static void AssertLocked(F_Con form, bool locked)
        {
            // These four controls choose a port or a preset; they are disabled while the port is
            // open.
            foreach (string name in new[] { "cboPort", "comboBox2", "扫描可用串口", "全部串口" })
            {
                Assert.Equal(!locked, Find<Control>(form, name).Enabled);
            }
        }

        [Fact]
        public void OpenUsesThePresetAndLocksTheChoices()
        {
            using (F_Con form = Open())
            {
                // Preset 3 is 19200 baud, 7 data bits, even parity and 1 stop bit.
                Click(form, 3);
                Assert.Equal(19200, MyMeans.iBaudRate);
                Assert.Equal(7, MyMeans.iDataBits);
                Assert.Equal(Parity.Even, MyMeans.iParity);
                Assert.Equal("19200,7,E,1", MyMeans.strPortSetting);
                Assert.Equal(3, MyMeans.CBox2SIndex);
                AssertLocked(form, true);
                Button button = Find<Button>(form, "btnOpenOrClose");
                Assert.Equal("Close", button.Text);
                Assert.Equal(System.Drawing.Color.Lime, button.BackColor);
                Assert.True(MyMeans.bOpenOrClose);
                // stty checks the device itself, not only the values the form saved.
                Assert.Contains("speed 19200 baud", Stty(SerialPortPath()));
            }
        }

        [Fact]
        public void HighSpeedPresetOpensAt57600()
        {
            using (F_Con form = Open())
            {
                Click(form, 7);
                Assert.Equal("57600,7,E,1", MyMeans.strPortSetting);
                Assert.Contains("speed 57600 baud", Stty(SerialPortPath()));
            }
        }

        [Fact]
        public void OpenWithNoPresetWarnsAndKeepsTheEarlierSettings()
        {
            // A rate other than preset 0's 9600, so stty can show that the earlier settings were
            // kept.
            MyMeans.iBaudRate = 19200;
            bool warned = false;
            using (F_Con form = Open())
            using (Timer dismiss = new Timer())
            {
                // Closes the warning box once it shows.
                dismiss.Interval = 100;
                // A WinForms timer ticks on the UI thread, and the warning box's modal loop keeps
                // pumping messages, so this runs while the click below is still blocked.
                dismiss.Tick += (s, e) =>
                {
                    // Any form other than the test's own counts as the warning; the list is copied
                    // first because closing a form changes OpenForms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        warned = true;
                        box.Close();
                    }
                };
                dismiss.Start();
                Click(form, -1);
                Assert.True(warned);
                // The empty choice is still saved, and the port opens anyway at 19200.
                Assert.Equal(-1, MyMeans.CBox2SIndex);
                Assert.True(MyMeans.bOpenOrClose);
                Assert.Contains("speed 19200 baud", Stty(SerialPortPath()));
            }
        }

        [Fact]
        public void CloseUnlocksAndShutsThePort()
        {
            using (F_Con form = Open())
            {
                Click(form, 3);
                Button button = Find<Button>(form, "btnOpenOrClose");
                button.PerformClick();
                AssertLocked(form, false);
                Assert.Equal("Open", button.Text);
                Assert.Equal(System.Drawing.Color.Red, button.BackColor);
                Assert.False(MyMeans.bOpenOrClose);
                // Were the port still open, this click would close it and keep 19200.
                Click(form, 0);
                Assert.Contains("speed 9600 baud", Stty(SerialPortPath()));
            }
        }

        [Fact]
        public void ScanListsThePortsFound()
        {
            using (F_Con form = Open())
            {
                Find<Button>(form, "扫描可用串口").PerformClick();
                ComboBox ports = Find<ComboBox>(form, "cboPort");
                string[] names = SerialPort.GetPortNames();
                Assert.Equal(names, ports.Items.Cast<string>().ToArray());
                // With no ports found, the list is empty, the text is "" and nothing is selected.
                Assert.Equal(names.Length == 0 ? "" : names[0], ports.Text);
                Assert.Equal(names.Length == 0 ? -1 : 0, ports.SelectedIndex);
            }
        }

        [Fact]
        public void AllListsCom1ToCom10()
        {
            using (F_Con form = Open())
            {
                Find<Button>(form, "全部串口").PerformClick();
                ComboBox ports = Find<ComboBox>(form, "cboPort");
                // Expects exactly COM1 to COM10 in order, with none selected.
                Assert.Equal(Enumerable.Range(1, 10).Select(i => "COM" + i), ports.Items.Cast<string>());
                Assert.Equal(-1, ports.SelectedIndex);
            }
        }

        [Fact]
        public void ReopenedFormShowsTheSavedOpenStateInChinese()
        {
            MyMeans.bLan = true;
            using (F_Con form = Open())
            {
                // Preset 5 opens at 38400, the speed checked after the close below.
                Click(form, 5);
                Assert.Equal("关闭串口", Find<Button>(form, "btnOpenOrClose").Text);
                Find<ComboBox>(form, "cboAddress").SelectedIndex = 7;
                Assert.Equal(7, MyMeans.cboAddressIndex);
            }
            // A second form with no new settings must rebuild its selections, captions and locking
            // from MyMeans alone.
            using (F_Con form = Open())
            {
                Assert.Equal(5, Find<ComboBox>(form, "comboBox2").SelectedIndex);
                Assert.Equal(7, Find<ComboBox>(form, "cboAddress").SelectedIndex);
                AssertLocked(form, true);
                Button button = Find<Button>(form, "btnOpenOrClose");
                Assert.Equal("关闭串口", button.Text);
                Assert.Equal(System.Drawing.Color.Lime, button.BackColor);
                button.PerformClick();
                Assert.Equal("打开串口", button.Text);
                Assert.False(MyMeans.bOpenOrClose);
                // After the close, the device keeps the speed it was opened with.
                Assert.Contains("speed 38400 baud", Stty(SerialPortPath()));
            }
        }

        [Fact]
        public void MissingPortRaisesAndStaysClosed()
        {
            using (F_Con form = Open())
            {
                // A path beside the configured device, named "none", which is expected not to
                // exist.
                Find<ComboBox>(form, "cboPort").Text = Path.Combine(Path.GetDirectoryName(SerialPortPath()), "none");
                Assert.Throws<IOException>(() => Find<Button>(form, "btnOpenOrClose").PerformClick());
                Assert.False(MyMeans.bOpenOrClose);
            }
        }
    }
}
