/*
 * Declares bindings into oqoaccel.dll for starting and stopping the accelerometer and for reading
 * its sample interval and its X, Y and Z readings as signed 16-bit values.
 */
using System.Runtime.InteropServices;

namespace OQOScreenRotate
{
    public class OQOAccel
    {
        /// <summary>
        /// frmRotator calls this once, in its constructor, where a missing dll raises
        /// DllNotFoundException.
        /// </summary>
        [DllImport("oqoaccel.dll", EntryPoint = "InitializeAccelerometer")]
        public extern static bool InitializeAccelerometer();

        [DllImport("oqoaccel.dll", EntryPoint = "UninitializeAccelerometer")]
        public extern static void UninitializeAccelerometer();

        [DllImport("oqoaccel.dll", EntryPoint = "GetSampleInterval")]
        public extern static byte GetSampleInterval();

        [DllImport("oqoaccel.dll", EntryPoint = "GetX")]
        public extern static short GetX();

        [DllImport("oqoaccel.dll", EntryPoint = "GetY")]
        public extern static short GetY();

        [DllImport("oqoaccel.dll", EntryPoint = "GetZ")]
        public extern static short GetZ();
    }
}
