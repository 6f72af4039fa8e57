using System.IO.Ports;

namespace PWMS.ModuleClass
{
    /// <summary>
    /// The Modbus serial link.
    /// </summary>
    public class ComModbus
    {
        private SerialPort comPort = new SerialPort();

        /// <summary>
        /// Closes the port when it is open; otherwise opens it with the given settings.
        /// </summary>
        public void OpenMyCom(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits)
        {
            if (this.comPort.IsOpen)
            {
                this.comPort.Close();
            }
            else
            {
                this.comPort.PortName = portName;
                this.comPort.BaudRate = baudRate;
                this.comPort.DataBits = dataBits;
                this.comPort.Parity = parity;
                this.comPort.StopBits = stopBits;
                this.comPort.Open();
            }
        }
    }
}
