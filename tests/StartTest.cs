/*
 * Checks that a started frmRotator shows every stored setting in its window and timer, runs the
 * timer and reads the current display mode.
 */
using System.Windows.Forms;
using NUnit.Framework;
using OQOScreenRotate.Properties;

namespace OQOScreenRotate.Tests
{
    [TestFixture]
    public class StartTest : FormTest
    {
        [Test]
        public void LoadAppliesStoredSettingsAndReadsTheDisplayMode()
        {
            Assert.AreEqual(Settings.Default.Threshold.ToString(), Field<TextBox>("txtThreshold").Text);
            Assert.AreEqual(Settings.Default.Delay.ToString(), Field<TextBox>("txtDelay").Text);
            Assert.AreEqual(Settings.Default.Delay, Field<Timer>("tmrDelay").Interval);
            Assert.AreEqual(Settings.Default.UpsideDown, Field<CheckBox>("chkUpsideDown").Checked);
            Assert.AreEqual(Settings.Default.Portrait1, Field<CheckBox>("chkPortrait1").Checked);
            Assert.AreEqual(Settings.Default.Portrait2, Field<CheckBox>("chkPortrait2").Checked);
            Assert.IsTrue(Field<Timer>("tmrDelay").Enabled);

            // The form's dm must hold the size that user32 reports now, and tmpOrientation starts
            // at the orientation the display shows.
            DEVMODE display = CurrentMode();
            DEVMODE read = Field<DEVMODE>("dm");
            Assert.AreEqual(display.dmPelsWidth, read.dmPelsWidth);
            Assert.AreEqual(display.dmPelsHeight, read.dmPelsHeight);
            Assert.AreEqual(display.dmDisplayOrientation, Field<int>("tmpOrientation"));
        }
    }
}
