using System.Runtime.InteropServices;

namespace OQOScreenRotate
{
    /// <summary>
    /// P/Invoke binding to the pointer driver DLL, which turns the pointing device with the screen.
    /// </summary>
    public class MouseWrapper
    {
        [DllImport("oqomouse.dll", EntryPoint = "SetPointerMode")]
        public extern static void SetPointerMode(byte mode);
    }
}
