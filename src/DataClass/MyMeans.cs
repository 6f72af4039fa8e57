namespace PWMS.DataClass
{
    /// <summary>
    /// Program-wide connection state, saved by F_Con and read back when it opens again.
    /// </summary>
    public class MyMeans
    {
        // true gives the Chinese captions and messages, false the English ones.
        public static bool bLan = false;
        // The Modbus port is open.
        public static bool bOpenOrClose = false;
        // Text of the chosen line preset.
        public static string strPortSetting;
        // List positions that F_Con_Load selects again.
        public static int cboPortSIndex = 0;
        public static int CBox2SIndex = 0;
        public static int cboAddressIndex = 0;
        // Line settings of the chosen preset; they start as preset 0's.
        public static int iBaudRate = 9600;
        public static int iDataBits = 8;
        public static System.IO.Ports.Parity iParity = System.IO.Ports.Parity.None;
    }
}
