using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace OQOScreenRotate.Tests
{
    /// <summary>
    /// Creates frmRotator and shows it as Application.Run does, which runs frmRotator_Load. The
    /// accelerometer stand-in reads the tilt from a file of the test's own.
    /// </summary>
    public abstract class FormTest
    {
        protected frmRotator form;
        private string tiltFile;

        [SetUp]
        public void CreateForm()
        {
            tiltFile = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("OQOACCEL_TILT", tiltFile);
            Tilt(0, 0);
            form = new frmRotator();
            form.Show();
        }

        [TearDown]
        public void DisposeForm()
        {
            Application.DoEvents();
            form.Dispose();
            File.Delete(tiltFile);
        }

        protected void Tilt(int x, int y)
        {
            File.WriteAllText(tiltFile, x + " " + y);
        }

        protected object Call(string handler, params object[] args)
        {
            return typeof(frmRotator).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        protected T Field<T>(string name)
        {
            return (T)typeof(frmRotator).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        protected static DEVMODE CurrentMode()
        {
            DEVMODE dm = NativeMethods.CreateDevmode();
            NativeMethods.EnumDisplaySettings(null, NativeMethods.ENUM_CURRENT_SETTINGS, ref dm);
            return dm;
        }

        /// <summary>
        /// Lets the window manager answer: handles messages until the condition holds, for five
        /// seconds at the most.
        /// </summary>
        protected static bool PumpUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }
    }
}
