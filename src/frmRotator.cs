/*
 * Keeps a hidden tray form that turns the current display to follow the accelerometer. A timer
 * ticking every saved Delay milliseconds runs in two alternating phases. In the first,
 * parsePosition reads the tilt through getOrientation and sets readyToRotate if the result differs
 * from the display's orientation. In the next tick the tilt is read again, and the display is
 * changed with ChangeDisplaySettings only if that reading still matches. The dm field caches the
 * display's DEVMODE from EnumDisplaySettings; the tray icon, menu and settings panel toggle a lock
 * that stops the timer, and they save the threshold, delay and allowed orientations in Settings.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using OQOScreenRotate.Properties;
using System.Security.Principal;

namespace OQOScreenRotate
{
    /// <summary>
    /// Mirrors the ANSI Win32 DEVMODE, with the display fields of its union in place of the printer
    /// fields. Field order and sizes must match the native layout for EnumDisplaySettings and
    /// ChangeDisplaySettings to read and write it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public struct DEVMODE
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmDeviceName;
        public short dmSpecVersion;
        public short dmDriverVersion;
        public short dmSize;
        public short dmDriverExtra;
        public int dmFields;

        public int dmPositionX;
        public int dmPositionY;
        /// <summary>
        /// Holds one of the DMDO_ values, which getOrientation and tmrDelay_Tick compare and set.
        /// </summary>
        public int dmDisplayOrientation;
        public int dmDisplayFixedOutput;

        public short dmColor;
        public short dmDuplex;
        public short dmYResolution;
        public short dmTTOption;
        public short dmCollate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmFormName;
        public short dmLogPixels;
        public short dmBitsPerPel;
        public int dmPelsWidth;
        public int dmPelsHeight;
        public int dmDisplayFlags;
        public int dmDisplayFrequency;
        public int dmICMMethod;
        public int dmICMIntent;
        public int dmMediaType;
        public int dmDitherType;
        public int dmReserved1;
        public int dmReserved2;
        public int dmPanningWidth;
        public int dmPanningHeight;
    }

    public partial class frmRotator : Form
    {
        /// <summary>
        /// If oqoaccel.dll cannot be loaded, the process ends here with exit code 1 before the form
        /// is shown.
        /// </summary>
        public frmRotator()
        {
            InitializeComponent();

            try
            {
                OQOAccel.InitializeAccelerometer();
            }
            catch (System.DllNotFoundException)
            {
                MessageBox.Show("OQO Accelerometer interface dll not found.");
                // The message loop has not started, so Application.Exit would not end it. The tray
                // icon is removed here, and nothing is left to uninitialize.
                notifyIcon.Dispose();
                // Suppressing finalization keeps ~frmRotator from calling
                // UninitializeAccelerometer into the dll that failed to load.
                GC.SuppressFinalize(this);
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Releases the sensor when the form is finalized without having been disposed.
        /// </summary>
        ~frmRotator()
        {
            OQOAccel.UninitializeAccelerometer();
        }

        /// <summary>
        /// Assigning the text boxes below raises their TextChanged handlers, so btnSave is left
        /// enabled after loading.
        /// </summary>
        private void frmRotator_Load(object sender, EventArgs e)
        {
            this.ShowInTaskbar = true;
            this.Hide();
            
            Settings.Default.Reload();
            tmrDelay.Interval = Settings.Default.Delay;
            txtDelay.Text = Settings.Default.Delay.ToString();
            txtThreshold.Text = Settings.Default.Threshold.ToString();
            chkUpsideDown.Checked = Settings.Default.UpsideDown;
            chkPortrait1.Checked = Settings.Default.Portrait1;
            chkPortrait2.Checked = Settings.Default.Portrait2;
            notifyIcon.Icon = new Icon(GetType(), "rotate.ico");

            lblVersion.Text = "Version: " + Application.ProductVersion.Substring(0, 3);

            // The Forms timer ticks on this UI thread, so no tick can run before dm is filled in
            // below.
            tmrDelay.Start();

            dm = NativeMethods.CreateDevmode();
            NativeMethods.EnumDisplaySettings(null, NativeMethods.ENUM_CURRENT_SETTINGS, ref dm);

            tmpOrientation = dm.dmDisplayOrientation; //Initialize system current orientation
        }

        /// <summary>
        /// Minimizing hides the form to the tray, and any other state shows it and centres the
        /// panel. Example: a 800x480 form and the 420x420 panel give a panel location of (190, 30).
        /// </summary>
        private void frmRotator_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.ShowInTaskbar = true;
                this.Hide();
            }
            else
            {
                this.ShowInTaskbar = false;
                this.Show();
                pnlRotator.Location = new Point((this.Width - pnlRotator.Width) / 2, (this.Height - pnlRotator.Height) / 2); 
            }
        }
        
        /// <summary>
        /// A parse failure or an out-of-range value throws, and the catch shows one message without
        /// saving anything. Threshold and the allowed orientations take effect at once, because
        /// getOrientation reads Settings.Default on every call. tmrDelay.Interval is set from Delay
        /// only in frmRotator_Load.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                int val = Int32.Parse(txtThreshold.Text);
                if (val < 200 || val > 900)
                    throw new Exception();
                // The threshold waits in a local until the delay has also passed, so a bad delay
                // leaves Settings.Default.Threshold unchanged.
                int threshold = val;

                val = Int32.Parse(txtDelay.Text);
                if (val < 300 || val > 5000)
                    throw new Exception();
                else
                    Settings.Default.Delay = val; 

                Settings.Default.Threshold = threshold;
                Settings.Default.UpsideDown = chkUpsideDown.Checked;
                Settings.Default.Portrait1 = chkPortrait1.Checked;
                Settings.Default.Portrait2 = chkPortrait2.Checked;
                Settings.Default.Save();
                btnSave.Enabled = false;
            }
            catch (Exception)
            {
                MessageBox.Show("You have entered an invalid value.\n\n" +
                    "The tilt threshold value can only be between 200 and 900.\n" +
                    "The rotate delay value must be between 300 and 5000 milliseconds.",
                    "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Each edit enables Save again; a successful save disables it.
        /// </summary>
        private void txtThreshold_TextChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }

        private void txtDelay_TextChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }

        private void chkUpsideDown_CheckedChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }

        private void chkPortrait1_CheckedChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }

        private void chkPortrait2_CheckedChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void mnuSettings_Click(object sender, EventArgs e)
        {
            this.ShowInTaskbar = false;
            this.Show();
            this.WindowState = FormWindowState.Maximized;
        }
        
        /// <summary>
        /// The menu item, button and tray left-click all go through btnLock_Click, so they share
        /// one lock state and one set of labels.
        /// </summary>
        private void mnuLockRotation_Click(object sender, EventArgs e)
        {
            btnLock_Click(null, null);
        }

        /// <summary>
        /// Stopping the timer halts all sampling. readyToRotate is left as it was, so after
        /// unlocking, a pending flag sends the first tick straight to the rotate phase.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            locked = !locked;

            if (locked)
            {
                tmrDelay.Stop();
                btnLock.Text = "Unlock Rotation";
                mnuLockRotation.Text = "Unlock Rotation";
               
                // The old icon is disposed before it is replaced so that its handle is released;
                // both icons are embedded resources found through this type.
                notifyIcon.Icon.Dispose();
                notifyIcon.Icon = new Icon(GetType(), "rotatedis.ico");
            }
            else
            {
                tmrDelay.Start();
                btnLock.Text = "Lock Rotation";
                mnuLockRotation.Text = "Lock Rotation";                
                notifyIcon.Icon.Dispose();
                notifyIcon.Icon = new Icon(GetType(), "rotate.ico");
            }
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
                btnLock_Click(null, null); //Toggle lock state
        }

        /// <summary>
        /// Ticks alternate between detection (flag clear) and confirmation (flag set), so a
        /// rotation needs two readings one interval apart.
        /// </summary>
        private void tmrDelay_Tick(object sender, EventArgs e)
        {
            if (!readyToRotate)
            {
                parsePosition();
                return;
            }

            // The flag is cleared whether or not the orientation matched, so a change that was not
            // held has to be detected again from the start. It is cleared first, since a message
            // box below lets later ticks run while it is open.
            readyToRotate = false;

            // dm is read again, so the size and orientation used below reflect the display as it
            // is now.
            dm = NativeMethods.CreateDevmode();
            NativeMethods.EnumDisplaySettings(null, NativeMethods.ENUM_CURRENT_SETTINGS, ref dm);

            //Rotate only if the orientation detected on the previous tick is still held.
            int newOrientation = getOrientation();
            if (tmpOrientation == newOrientation)
            {
                int tmpHeight;
                tmpHeight = dm.dmPelsHeight;

                // Width and height are swapped only when moving between landscape (DEFAULT, 180)
                // and portrait (90, 270). Example: 800x480 at DMDO_DEFAULT going to DMDO_90
                // becomes 480x800, while DMDO_180 to DMDO_DEFAULT keeps 800x480.
                switch (dm.dmDisplayOrientation)
                {
                    case NativeMethods.DMDO_DEFAULT: //Landscape
                    case NativeMethods.DMDO_180: //Upside down
                        if (newOrientation == NativeMethods.DMDO_90 || newOrientation == NativeMethods.DMDO_270)
                        {
                            dm.dmPelsHeight = dm.dmPelsWidth;
                            dm.dmPelsWidth = tmpHeight;
                        }
                        break;
                    case NativeMethods.DMDO_90: //Portrait 2
                    case NativeMethods.DMDO_270: //Portrait 1
                        if (newOrientation == NativeMethods.DMDO_DEFAULT || newOrientation == NativeMethods.DMDO_180)
                        {
                            dm.dmPelsHeight = dm.dmPelsWidth;
                            dm.dmPelsWidth = tmpHeight;
                        }
                        break;
                }

                dm.dmDisplayOrientation = newOrientation;

                // A flags value of 0 changes the mode of the current screen dynamically.
                int ir = NativeMethods.ChangeDisplaySettings(ref dm, 0);
                // mouseVal was set by the getOrientation call above: 0 for default, 1 for 270, 2
                // for 180 and 3 for 90. It is passed whatever ChangeDisplaySettings returned.
                MouseWrapper.SetPointerMode(mouseVal);

                switch (ir)
                {
                    case NativeMethods.DISP_CHANGE_SUCCESSFUL:
                        // Switching to Normal and back to Maximized makes a visible form fit the
                        // new screen size, and the Resize handler centres the panel again.
                        if(this.WindowState != FormWindowState.Minimized) //Refresh window
                        {
                            this.WindowState = FormWindowState.Normal;
                            this.WindowState = FormWindowState.Maximized;
                        }
                        break;
                    case NativeMethods.DISP_CHANGE_RESTART:
                        MessageBox.Show("Please restart your system");
                        break;
                    case NativeMethods.DISP_CHANGE_FAILED:
                        break;
                    case NativeMethods.DISP_CHANGE_NOTUPDATED:
                        MessageBox.Show("Unable to write settings to the registry.");
                        break;
                    case NativeMethods.DISP_CHANGE_BADFLAGS:
                        break;
                    case NativeMethods.DISP_CHANGE_BADPARAM:
                        break;
                    case NativeMethods.DISP_CHANGE_BADDUALVIEW:
                        break;
                    default:
                        break;
                }

            }
        }

        private void closeOQOScreenRotatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abortApplication();
        }

        /// <summary>
        /// Compares against dm as last read in frmRotator_Load or in a confirmation tick, and saves
        /// the reading in tmpOrientation for the next tick to confirm.
        /// </summary>
        private void parsePosition()
        {
            tmpOrientation = getOrientation();
            if (dm.dmDisplayOrientation != tmpOrientation)
                readyToRotate = true;


        }

        /// <summary>
        /// Starts from the current orientation, so a reading below the threshold or a disallowed
        /// orientation means no change. The larger axis decides, and a tie goes to Y. Example with
        /// threshold 500: X=-700, Y=100 gives DMDO_270 if Portrait1 is allowed; X=200, Y=-600 gives
        /// DMDO_DEFAULT, which has no setting to disable it.
        /// </summary>
        private int getOrientation()
        {
            short valX = OQOAccel.GetX();
            short valY = OQOAccel.GetY();
            short absX = Math.Abs(valX);
            short absY = Math.Abs(valY);

            int newOrientation = dm.dmDisplayOrientation;

            if (absX >= Settings.Default.Threshold || absY >= Settings.Default.Threshold)
            {
                if (absX > absY)
                {
                    if (valX > 0) //Portrait 2
                    {
                        if (Settings.Default.Portrait2)
                        {
                            newOrientation = NativeMethods.DMDO_90;
                            mouseVal = 3;
                        }
                    }
                    else //Portrait 1
                    {
                        if (Settings.Default.Portrait1)
                        {
                            newOrientation = NativeMethods.DMDO_270;
                            mouseVal = 1;
                        }
                    }
                }
                else
                {
                    if (valY > 0)
                    {
                        if (Settings.Default.UpsideDown)
                        {
                            newOrientation = NativeMethods.DMDO_180;
                            mouseVal = 2;
                        }
                    }
                    else
                    {
                        newOrientation = NativeMethods.DMDO_DEFAULT;
                        mouseVal = 0;
                    }
                }
            }

            return newOrientation;
        }

        #region Unused Code
        static bool IsNumeric(object Expression)
        {
            bool isNum;

            double retNum;

            isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            return isNum;
        }
        #endregion

        private void abortApplication()
        {
            Application.Exit();
        }
    }
}
