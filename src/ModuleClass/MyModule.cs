namespace PWMS.ModuleClass
{
    /// <summary>
    /// Holds the program's one Modbus serial link.
    /// </summary>
    public class MyModule
    {
        public static ComModbus mComModbus = new ComModbus();
    }
}
