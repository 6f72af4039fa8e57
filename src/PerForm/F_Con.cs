/*
 * Lets the user pick a serial port and a line-setting preset, then opens or closes the Modbus port
 * through MyModule.mComModbus. The choices are kept in static DataClass.MyMeans fields so they
 * carry over when the form is shown again. F_Con_Load restores the selections and the open/closed
 * look from those fields, the button click writes them and toggles the port, and the address combo
 * saves its index as soon as it changes. The shared bOpenOrClose flag decides which controls are
 * locked and which caption the button shows, and bLan picks the caption language.
 */
using PWMS.ModuleClass;
using System;
using System.Windows.Forms;

namespace PWMS.PerForm
{
    public partial class F_Con : Form
    {
        private MyModule myModule = new MyModule();

        public F_Con()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Saves the preset text and index, maps the index to baud rate, data bits and parity, then
        /// opens or closes depending on the current caption; stop bits are always One.
        /// </summary>
        private void btnOpenOrClose_Click(object sender, EventArgs e)
        {
            DataClass.MyMeans.strPortSetting = comboBox2.SelectedItem?.ToString();
            DataClass.MyMeans.CBox2SIndex = comboBox2.SelectedIndex;
            // Even indices give 8 data bits with no parity and odd ones give 7 data bits with even
            // parity, and the baud rate steps up every two entries; for example, index 3 gives
            // 19200 baud, 7 bits, even parity.
            switch (comboBox2.SelectedIndex)
            {
                case 0:
                    DataClass.MyMeans.iBaudRate = 9600;
                    DataClass.MyMeans.iDataBits = 8;
                    DataClass.MyMeans.iParity = System.IO.Ports.Parity.None;
                    break;
                case 1:
                    DataClass.MyMeans.iBaudRate = 9600;
                    DataClass.MyMeans.iDataBits = 7;
                    DataClass.MyMeans.iParity = System.IO.Ports.Parity.Even;
                    break;
                case 2:
                    DataClass.MyMeans.iBaudRate = 19200;
                    DataClass.MyMeans.iDataBits = 8;
                    DataClass.MyMeans.iParity = System.IO.Ports.Parity.None;
                    break;
                case 3:
                    DataClass.MyMeans.iBaudRate = 19200;
                    DataClass.MyMeans.iDataBits = 7;
                    DataClass.MyMeans.iParity = System.IO.Ports.Parity.Even;
                    break;
                case 4:
                    DataClass.MyMeans.iBaudRate = 38400;
                    DataClass.MyMeans.iDataBits = 8;
                    DataClass.MyMeans.iParity = System.IO.Ports.Parity.None;
                    break;
                case 5:
                    DataClass.MyMeans.iBaudRate = 38400;
                    DataClass.MyMeans.iDataBits = 7;
                    DataClass.MyMeans.iParity = System.IO.Ports.Parity.Even;
                    break;
                case 6:
                    DataClass.MyMeans.iBaudRate = 57600;
                    DataClass.MyMeans.iDataBits = 8;
                    DataClass.MyMeans.iParity = System.IO.Ports.Parity.None;
                    break;
                case 7:
                    DataClass.MyMeans.iBaudRate = 57600;
                    DataClass.MyMeans.iDataBits = 7;
                    DataClass.MyMeans.iParity = System.IO.Ports.Parity.Even;
                    break;
                // Reached when SelectedIndex is -1 (nothing chosen) or above 7; MyMeans keeps the
                // baud rate, data bits and parity it already held, and the click still goes on to
                // toggle.
                default:
                    if (DataClass.MyMeans.bLan)
                    {
                        MessageBox.Show("串口参数有误", "提示");
                    }
                    else
                    {
                        MessageBox.Show("SP error!", "Note");
                    }
                    break;
            }
            // The open/closed state is read from the caption, so these strings must match the ones
            // set in both branches below and in F_Con_Load, or every click would take the closing
            // path.
            if (this.btnOpenOrClose.Text == "打开串口" || this.btnOpenOrClose.Text == "Open")
            {
                // Port and preset choices are locked while open, so the settings on screen match
                // those passed to OpenMyCom.
                this.cboPort.Enabled = false;
                this.comboBox2.Enabled = false;
                this.扫描可用串口.Enabled = false;
                this.全部串口.Enabled = false;
                if (DataClass.MyMeans.bLan)
                {
                    this.btnOpenOrClose.Text = "关闭串口";
                }
                else
                {
                    this.btnOpenOrClose.Text = "Close";
                }
                this.btnOpenOrClose.BackColor = System.Drawing.Color.Lime;
                //关闭、打开Modbus通讯口
                ModuleClass.MyModule.mComModbus.OpenMyCom(this.cboPort.Text, DataClass.MyMeans.iBaudRate, DataClass.MyMeans.iDataBits, DataClass.MyMeans.iParity, System.IO.Ports.StopBits.One);
                // F_Con_Load reads this flag to restore the locked or unlocked state when the form
                // is shown again.
                DataClass.MyMeans.bOpenOrClose = true;
            }
            else
            {
                this.cboPort.Enabled = true;
                this.comboBox2.Enabled = true;
                this.扫描可用串口.Enabled = true;
                this.全部串口.Enabled = true;
                if (DataClass.MyMeans.bLan)
                {
                    this.btnOpenOrClose.Text = "打开串口";
                }
                else
                {
                    this.btnOpenOrClose.Text = "Open";
                }
                this.btnOpenOrClose.BackColor = System.Drawing.Color.Red;
                //关闭、打开Modbus通讯口
                ModuleClass.MyModule.mComModbus.OpenMyCom(this.cboPort.Text, DataClass.MyMeans.iBaudRate, DataClass.MyMeans.iDataBits, DataClass.MyMeans.iParity, System.IO.Ports.StopBits.One);
                DataClass.MyMeans.bOpenOrClose = false;
            }
        }

        private void 扫描可用串口_Click(object sender, EventArgs e)
        {
            扫描串口();
        }

        /// <summary>
        /// Lists the ports the system reports and selects the first; if none are found, the list
        /// stays empty and the text is cleared. Exceptions are caught and ignored, which can leave
        /// the list cleared.
        /// </summary>
        private void 扫描串口()
        {
            try
            {
                this.cboPort.Items.Clear();
                string[] names = System.IO.Ports.SerialPort.GetPortNames();
                if (names.Length == 0) this.cboPort.Text = "";
                else
                {
                    for (int i = 0; i < names.Length; i++)
                    {
                        this.cboPort.Items.Add(names[i]);
                    }
                    this.cboPort.SelectedIndex = 0;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Offers the fixed names COM1 to COM10 without checking whether they exist; no item is
        /// selected, so the current text is kept.
        /// </summary>
        private void 全部串口_Click(object sender, EventArgs e)
        {
            this.cboPort.Items.Clear();
            for (int i = 1; i <= 10; i++)
            {
                this.cboPort.Items.Add("COM" + i);
            }
        }

        /// <summary>
        /// Restores the stored indices; setting SelectedIndex throws ArgumentOutOfRangeException if
        /// a stored value lies outside -1 to item count minus 1. Unlike the click handler, the
        /// closed branch leaves BackColor as the designer set it.
        /// </summary>
        private void F_Con_Load(object sender, EventArgs e)
        {
            this.cboPort.SelectedIndex = DataClass.MyMeans.cboPortSIndex;
            this.comboBox2.SelectedIndex = DataClass.MyMeans.CBox2SIndex;
            this.cboAddress.SelectedIndex = DataClass.MyMeans.cboAddressIndex;
            if (DataClass.MyMeans.bOpenOrClose)
            {
                this.cboPort.Enabled = false;
                this.comboBox2.Enabled = false;
                this.扫描可用串口.Enabled = false;
                this.全部串口.Enabled = false;
                if (DataClass.MyMeans.bLan)
                {
                    btnOpenOrClose.Text = "关闭串口";
                }
                else
                {
                    btnOpenOrClose.Text = "Close";
                }
                btnOpenOrClose.BackColor = System.Drawing.Color.Lime;
            }
            else
            {
                this.cboPort.Enabled = true;
                this.comboBox2.Enabled = true;
                this.扫描可用串口.Enabled = true;
                this.全部串口.Enabled = true;
                if (DataClass.MyMeans.bLan)
                {
                    btnOpenOrClose.Text = "打开串口";
                }
                else
                {
                    btnOpenOrClose.Text = "Open";
                }
            }
        }

        /// <summary>
        /// Stores the address choice at once, unlike the preset, which is stored only when the
        /// button is clicked.
        /// </summary>
        private void cboAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataClass.MyMeans.cboAddressIndex = this.cboAddress.SelectedIndex;
        }
    }
}
