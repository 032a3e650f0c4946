/*
 * Checks the settings window of frmRotator: saving valid values, refusing bad ones, the tray menu
 * and icon, and hiding. Save writes to the stored user settings, so the setup records the stored
 * values and the teardown writes them back and saves. ClickSave gets a test past the box that a
 * refused save opens.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;
using OQOScreenRotate.Properties;

namespace OQOScreenRotate.Tests
{
    [TestFixture]
    public class SettingsWindowTest : FormTest
    {
        /// <summary>
        /// Stored values as found before the test, for the teardown to restore.
        /// </summary>
        private int threshold, delay;
        private bool upsideDown, portrait1, portrait2;

        [SetUp]
        public void KeepStoredSettings()
        {
            // Reload first, so values changed but not saved by an earlier test are not taken as
            // stored.
            Settings.Default.Reload();
            threshold = Settings.Default.Threshold;
            delay = Settings.Default.Delay;
            upsideDown = Settings.Default.UpsideDown;
            portrait1 = Settings.Default.Portrait1;
            portrait2 = Settings.Default.Portrait2;
        }

        [TearDown]
        public void PutStoredSettingsBack()
        {
            Settings.Default.Threshold = threshold;
            Settings.Default.Delay = delay;
            Settings.Default.UpsideDown = upsideDown;
            Settings.Default.Portrait1 = portrait1;
            Settings.Default.Portrait2 = portrait2;
            // Without Save, the values a test stored through btnSave_Click would stay for later
            // runs.
            Settings.Default.Save();
        }

        private void Enter(string threshold, string delay)
        {
            Field<TextBox>("txtThreshold").Text = threshold;
            Field<TextBox>("txtDelay").Text = delay;
        }

        /// <summary>
        /// Clicks Save and closes the message box that the click opens; returns its title, or
        /// null when no message box opened.
        /// </summary>
        private string ClickSave()
        {
            string title = null;
            // The box blocks inside btnSave_Click, so a WinForms timer, whose ticks still run in
            // the box's message loop, closes it from the same thread. If no box opens, the call
            // returns and the timer is disposed before it ticks, which leaves the title null.
            Timer closer = new Timer();
            closer.Interval = 100;
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != form)
                    {
                        title = open.Text;
                        open.Close();
                        closer.Stop();
                        return;
                    }
                }
            };
            closer.Start();
            Call("btnSave_Click", null, EventArgs.Empty);
            closer.Dispose();
            return title;
        }

        [Test]
        public void SaveStoresTheValuesAndALaterStartShowsThem()
        {
            Enter("600", "2000");
            Field<CheckBox>("chkUpsideDown").Checked = !upsideDown;
            Field<CheckBox>("chkPortrait1").Checked = !portrait1;
            Field<CheckBox>("chkPortrait2").Checked = !portrait2;

            // A successful save opens no box and disables Save.
            Assert.IsNull(ClickSave());
            Assert.IsFalse(Field<Button>("btnSave").Enabled);

            // Reload reads back what was stored, not the values in memory.
            Settings.Default.Reload();
            Assert.AreEqual(600, Settings.Default.Threshold);
            Assert.AreEqual(2000, Settings.Default.Delay);
            Assert.AreEqual(!upsideDown, Settings.Default.UpsideDown);
            Assert.AreEqual(!portrait1, Settings.Default.Portrait1);
            Assert.AreEqual(!portrait2, Settings.Default.Portrait2);

            // A fresh form has to load the saved values, including the timer interval of 2000.
            form.Dispose();
            form = new frmRotator();
            form.Show();
            Assert.AreEqual("600", Field<TextBox>("txtThreshold").Text);
            Assert.AreEqual("2000", Field<TextBox>("txtDelay").Text);
            Assert.AreEqual(2000, Field<Timer>("tmrDelay").Interval);
            Assert.AreEqual(!portrait2, Field<CheckBox>("chkPortrait2").Checked);

            Call("btnSave_Click", null, EventArgs.Empty);
            // The old Portrait1 value differs from the one just saved, and that change enables
            // Save again.
            Field<CheckBox>("chkPortrait1").Checked = portrait1;
            Assert.IsTrue(Field<Button>("btnSave").Enabled);
        }

        /// <summary>
        /// Empty and non-numeric text, then values just outside 200 to 900 for the threshold and
        /// 300 to 5000 for the delay.
        /// </summary>
        [TestCase("", "1000")]
        [TestCase("500", "abc")]
        [TestCase("199", "1000")]
        [TestCase("901", "1000")]
        [TestCase("500", "299")]
        [TestCase("500", "5001")]
        public void BadValueIsRefusedAndNothingIsSaved(string badThreshold, string badDelay)
        {
            Enter(badThreshold, badDelay);
            // A checkbox change as well, to show that a refused save stores none of the values.
            Field<CheckBox>("chkPortrait1").Checked = !portrait1;

            Assert.AreEqual("Invalid Value", ClickSave());
            Assert.IsTrue(Field<Button>("btnSave").Enabled);

            Settings.Default.Reload();
            Assert.AreEqual(threshold, Settings.Default.Threshold);
            Assert.AreEqual(delay, Settings.Default.Delay);
            Assert.AreEqual(portrait1, Settings.Default.Portrait1);
        }

        [TestCase("200", "300")]
        [TestCase("900", "5000")]
        public void RangeEndsAreAccepted(string threshold, string delay)
        {
            // Both ends of each range are accepted: 200 and 900, 300 and 5000.
            Enter(threshold, delay);

            Assert.IsNull(ClickSave());
            Settings.Default.Reload();
            Assert.AreEqual(threshold, Settings.Default.Threshold.ToString());
            Assert.AreEqual(delay, Settings.Default.Delay.ToString());
        }

        [Test]
        public void TrayMenuSettingsShowsTheWindowMaximized()
        {
            // Show in the setup leaves the form hidden; the tray's Settings item brings it up.
            Assert.IsFalse(form.Visible);

            Call("mnuSettings_Click", null, EventArgs.Empty);

            Assert.IsTrue(form.Visible);
            // The window manager finishes the maximize, so the bounds are polled until they match
            // the working area.
            Assert.IsTrue(PumpUntil(() => form.Bounds == Screen.PrimaryScreen.WorkingArea), "maximized: " + form.Bounds);
        }

        [Test]
        public void TrayMenuAndLeftClickOnTheIconToggleTheLock()
        {
            ToolStripMenuItem menuItem = Field<ToolStripMenuItem>("mnuLockRotation");

            Call("mnuLockRotation_Click", null, EventArgs.Empty);
            Assert.IsFalse(Field<Timer>("tmrDelay").Enabled);
            Assert.AreEqual("Unlock Rotation", menuItem.Text);

            // A right click leaves the lock alone, while a left click toggles it as the menu item
            // does.
            Call("notifyIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Assert.IsFalse(Field<Timer>("tmrDelay").Enabled);

            Call("notifyIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.IsTrue(Field<Timer>("tmrDelay").Enabled);
            Assert.AreEqual("Lock Rotation", menuItem.Text);
        }

        [Test]
        public void HideButtonHidesTheWindow()
        {
            Call("mnuSettings_Click", null, EventArgs.Empty);

            Call("btnHide_Click", null, EventArgs.Empty);

            Assert.IsFalse(form.Visible);
        }

        [Test]
        public void MinimizingHidesTheWindow()
        {
            Call("mnuSettings_Click", null, EventArgs.Empty);
            // Waits for the maximize to finish before minimizing.
            PumpUntil(() => form.Bounds == Screen.PrimaryScreen.WorkingArea);

            form.WindowState = FormWindowState.Minimized;

            Assert.IsTrue(PumpUntil(() => !form.Visible));
        }
    }
}
