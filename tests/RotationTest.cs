/*
 * Drives frmRotator's tilt handling without waiting for real time. Each test writes a tilt, calls
 * the delay timer's handler or getOrientation directly, and then checks the display mode reported
 * by user32, the form's pointer mode or its lock button. Settings that a test changes are never
 * saved, and the teardown reloads them.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using OQOScreenRotate.Properties;

namespace OQOScreenRotate.Tests
{
    [TestFixture]
    public class RotationTest : FormTest
    {
        /// <summary>
        /// Starts each test from landscape, turning the display stand-in back through the program.
        /// </summary>
        [SetUp]
        public void StartFromLandscape()
        {
            if (CurrentMode().dmDisplayOrientation != NativeMethods.DMDO_DEFAULT)
            {
                // A strong upward tilt held over two ticks turns any orientation back to
                // landscape; one tick alone is not enough.
                Tilt(0, -800);
                Tick();
                Tick();
            }
            // Leaving the tilt level means a later tick cannot count this upward tilt as already
            // held.
            Tilt(0, 0);
            Assert.AreEqual(NativeMethods.DMDO_DEFAULT, CurrentMode().dmDisplayOrientation);
        }

        [TearDown]
        public void PutSettingsBack()
        {
            // Reload drops the unsaved values that tests put into Settings.Default, such as
            // Threshold 500 or Portrait1 false.
            Settings.Default.Reload();
        }

        private void Tick()
        {
            // Runs the handler at once with a null sender, so two calls stand for a tilt held over
            // two timer intervals.
            Call("tmrDelay_Tick", null, EventArgs.Empty);
        }

        private void AssertMode(int width, int height, int orientation)
        {
            DEVMODE dm = CurrentMode();
            Assert.AreEqual(new int[] { width, height, orientation }, new int[] { dm.dmPelsWidth, dm.dmPelsHeight, dm.dmDisplayOrientation });
        }

        /// <summary>
        /// Sets the display mode that the form last read, so that a kept orientation can be told
        /// from a chosen one.
        /// </summary>
        private void SetReadOrientation(int orientation)
        {
            DEVMODE dm = Field<DEVMODE>("dm");
            dm.dmDisplayOrientation = orientation;
            // Writes the changed value back into the form's dm field, whose orientation
            // getOrientation keeps when no axis reaches the threshold.
            typeof(frmRotator).GetField("dm", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, dm);
        }

        private int OrientationFor(int x, int y)
        {
            Tilt(x, y);
            return (int)Call("getOrientation");
        }

        [Test]
        public void TiltHeldOverTwoTicksTurnsTheDisplayAndThePointer()
        {
            AssertMode(800, 480, NativeMethods.DMDO_DEFAULT);

            Tilt(800, 0);
            Tick();
            Tick();
            AssertMode(480, 800, NativeMethods.DMDO_90);
            // The pointer mode is 3 for a 90-degree turn, 2 for 180 and 1 for 270.
            Assert.AreEqual(3, Field<byte>("mouseVal"));

            Tilt(0, 800);
            Tick();
            Tick();
            AssertMode(800, 480, NativeMethods.DMDO_180);
            Assert.AreEqual(2, Field<byte>("mouseVal"));
        }

        [Test]
        public void BriefTiltDoesNotTurnAndTheNextTiltIsHeldAgain()
        {
            Tilt(800, 0);
            Tick();
            // Going level on the second tick resets the hold, so the next tilt needs two ticks of
            // its own.
            Tilt(0, 0);
            Tick();
            AssertMode(800, 480, NativeMethods.DMDO_DEFAULT);

            Tilt(800, 0);
            Tick();
            AssertMode(800, 480, NativeMethods.DMDO_DEFAULT);
            Tick();
            AssertMode(480, 800, NativeMethods.DMDO_90);
        }

        [Test]
        public void TiltBelowTheThresholdKeepsTheCurrentOrientation()
        {
            SetReadOrientation(NativeMethods.DMDO_180);
            Settings.Default.Threshold = 500;

            // With threshold 500, 499 and -499 both stay under it, so the read 180 is kept; 500 on
            // either axis is enough to choose.
            Assert.AreEqual(NativeMethods.DMDO_180, OrientationFor(499, -499));
            Assert.AreEqual(NativeMethods.DMDO_DEFAULT, OrientationFor(0, -500));
            Assert.AreEqual(NativeMethods.DMDO_90, OrientationFor(500, 0));
        }

        [Test]
        public void LargerAxisDecidesAndYWinsATie()
        {
            SetReadOrientation(NativeMethods.DMDO_90);
            // (600, -700): y is larger and negative, giving landscape; (-700, 600): x is larger
            // and negative, giving 270; (700, 700) is a tie, so the positive y gives 180.
            Assert.AreEqual(NativeMethods.DMDO_DEFAULT, OrientationFor(600, -700));
            Assert.AreEqual(NativeMethods.DMDO_270, OrientationFor(-700, 600));
            Assert.AreEqual(1, Field<byte>("mouseVal"));
            Assert.AreEqual(NativeMethods.DMDO_180, OrientationFor(700, 700));
        }

        [Test]
        public void SwitchedOffOrientationIsNotTakenButLandscapeAlwaysIs()
        {
            Settings.Default.Portrait1 = false;
            Settings.Default.Portrait2 = false;
            Settings.Default.UpsideDown = false;

            Assert.AreEqual(NativeMethods.DMDO_DEFAULT, OrientationFor(800, 0));
            Assert.AreEqual(NativeMethods.DMDO_DEFAULT, OrientationFor(-800, 0));
            Assert.AreEqual(NativeMethods.DMDO_DEFAULT, OrientationFor(0, 800));

            // Reading 180 first shows that the landscape result below is chosen, not kept.
            SetReadOrientation(NativeMethods.DMDO_180);
            Assert.AreEqual(NativeMethods.DMDO_DEFAULT, OrientationFor(0, -800));
        }

        [Test]
        public void LockStopsTheTimerUntilItIsReleased()
        {
            Call("btnLock_Click", null, EventArgs.Empty);
            Assert.IsFalse(Field<Timer>("tmrDelay").Enabled);
            Assert.AreEqual("Unlock Rotation", Field<Button>("btnLock").Text);

            Call("btnLock_Click", null, EventArgs.Empty);
            Assert.IsTrue(Field<Timer>("tmrDelay").Enabled);
            Assert.AreEqual("Lock Rotation", Field<Button>("btnLock").Text);
        }
    }
}
