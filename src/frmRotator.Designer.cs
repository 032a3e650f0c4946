namespace OQOScreenRotate
{
    partial class frmRotator
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ContextMenuStrip mnuRotate;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.Label lblWhatToDo;
        private System.Windows.Forms.Timer tmrDelay;
        private System.Windows.Forms.Panel pnlRotator;
        private System.Windows.Forms.Label lblThreshold;
        private System.Windows.Forms.TextBox txtDelay;
        private System.Windows.Forms.TextBox txtThreshold;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnHide;
        private int tmpOrientation = 0;
        private System.Windows.Forms.ToolStripMenuItem closeOQOScreenRotatorToolStripMenuItem;
        private System.Windows.Forms.ListBox lstBlack;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnLock;
        private System.Windows.Forms.ToolStripMenuItem mnuLockRotation;
        private byte mouseVal = 0;
        private bool readyToRotate = false;
        private bool locked = false;
        private System.Windows.Forms.Label lblMS;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.Label lblAllow;
        private System.Windows.Forms.CheckBox chkUpsideDown;
        private System.Windows.Forms.CheckBox chkPortrait2;
        private System.Windows.Forms.CheckBox chkPortrait1;
        private System.Windows.Forms.Label lblVersion;
        private DEVMODE dm;
        private System.Security.Principal.WindowsIdentity winIdent;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Dispose suppresses the finalizer, so the sensor is released here as well. The tray
            // icon is disposed here too, since not every runtime adds it to components.
            if (disposing && !IsDisposed)
            {
                notifyIcon.Dispose();
                OQOAccel.UninitializeAccelerometer();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRotator));
            this.mnuRotate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLockRotation = new System.Windows.Forms.ToolStripMenuItem();
            this.closeOQOScreenRotatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.lblWhatToDo = new System.Windows.Forms.Label();
            this.tmrDelay = new System.Windows.Forms.Timer(this.components);
            this.pnlRotator = new System.Windows.Forms.Panel();
            this.chkPortrait2 = new System.Windows.Forms.CheckBox();
            this.chkPortrait1 = new System.Windows.Forms.CheckBox();
            this.lblAllow = new System.Windows.Forms.Label();
            this.chkUpsideDown = new System.Windows.Forms.CheckBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.lblMS = new System.Windows.Forms.Label();
            this.btnLock = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstBlack = new System.Windows.Forms.ListBox();
            this.btnHide = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblDelay = new System.Windows.Forms.Label();
            this.lblThreshold = new System.Windows.Forms.Label();
            this.txtDelay = new System.Windows.Forms.TextBox();
            this.txtThreshold = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.mnuRotate.SuspendLayout();
            this.pnlRotator.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuRotate
            // 
            this.mnuRotate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSettings,
            this.mnuLockRotation,
            this.closeOQOScreenRotatorToolStripMenuItem});
            this.mnuRotate.Name = "mnuRotate";
            this.mnuRotate.Size = new System.Drawing.Size(214, 70);
            // 
            // mnuSettings
            // 
            this.mnuSettings.Name = "mnuSettings";
            this.mnuSettings.Size = new System.Drawing.Size(213, 22);
            this.mnuSettings.Text = "Settings";
            this.mnuSettings.Click += new System.EventHandler(this.mnuSettings_Click);
            // 
            // mnuLockRotation
            // 
            this.mnuLockRotation.Name = "mnuLockRotation";
            this.mnuLockRotation.Size = new System.Drawing.Size(213, 22);
            this.mnuLockRotation.Text = "Lock Rotation";
            this.mnuLockRotation.Click += new System.EventHandler(this.mnuLockRotation_Click);
            // 
            // closeOQOScreenRotatorToolStripMenuItem
            // 
            this.closeOQOScreenRotatorToolStripMenuItem.Name = "closeOQOScreenRotatorToolStripMenuItem";
            this.closeOQOScreenRotatorToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.closeOQOScreenRotatorToolStripMenuItem.Text = "Close OQO Screen Rotator";
            this.closeOQOScreenRotatorToolStripMenuItem.Click += new System.EventHandler(this.closeOQOScreenRotatorToolStripMenuItem_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.mnuRotate;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "OQO Screen Rotator";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // lblWhatToDo
            // 
            this.lblWhatToDo.ForeColor = System.Drawing.Color.White;
            this.lblWhatToDo.Location = new System.Drawing.Point(48, 277);
            this.lblWhatToDo.Name = "lblWhatToDo";
            this.lblWhatToDo.Size = new System.Drawing.Size(332, 20);
            this.lblWhatToDo.TabIndex = 1;
            this.lblWhatToDo.Text = "Black List goes here. Read and Write from file? Can add and delete.";
            this.lblWhatToDo.Visible = false;
            // 
            // tmrDelay
            // 
            this.tmrDelay.Enabled = false;
            this.tmrDelay.Interval = 1000;
            this.tmrDelay.Tick += new System.EventHandler(this.tmrDelay_Tick);
            // 
            // pnlRotator
            // 
            this.pnlRotator.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlRotator.BackColor = System.Drawing.Color.Transparent;
            this.pnlRotator.Controls.Add(this.lblVersion);
            this.pnlRotator.Controls.Add(this.chkPortrait2);
            this.pnlRotator.Controls.Add(this.chkPortrait1);
            this.pnlRotator.Controls.Add(this.lblAllow);
            this.pnlRotator.Controls.Add(this.chkUpsideDown);
            this.pnlRotator.Controls.Add(this.lblScale);
            this.pnlRotator.Controls.Add(this.lblMS);
            this.pnlRotator.Controls.Add(this.btnLock);
            this.pnlRotator.Controls.Add(this.btnDelete);
            this.pnlRotator.Controls.Add(this.btnAdd);
            this.pnlRotator.Controls.Add(this.lstBlack);
            this.pnlRotator.Controls.Add(this.btnHide);
            this.pnlRotator.Controls.Add(this.btnSave);
            this.pnlRotator.Controls.Add(this.lblDelay);
            this.pnlRotator.Controls.Add(this.lblThreshold);
            this.pnlRotator.Controls.Add(this.txtDelay);
            this.pnlRotator.Controls.Add(this.txtThreshold);
            this.pnlRotator.Controls.Add(this.lblWhatToDo);
            this.pnlRotator.Location = new System.Drawing.Point(12, 12);
            this.pnlRotator.Name = "pnlRotator";
            this.pnlRotator.Size = new System.Drawing.Size(420, 420);
            this.pnlRotator.TabIndex = 2;
            // 
            // chkPortrait2
            // 
            this.chkPortrait2.AutoSize = true;
            this.chkPortrait2.Checked = true;
            this.chkPortrait2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPortrait2.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.chkPortrait2.ForeColor = System.Drawing.Color.White;
            this.chkPortrait2.Location = new System.Drawing.Point(165, 198);
            this.chkPortrait2.Name = "chkPortrait2";
            this.chkPortrait2.Size = new System.Drawing.Size(85, 19);
            this.chkPortrait2.TabIndex = 16;
            this.chkPortrait2.Text = "Portrait #2";
            this.chkPortrait2.UseVisualStyleBackColor = true;
            this.chkPortrait2.CheckedChanged += new System.EventHandler(this.chkPortrait2_CheckedChanged);
            // 
            // chkPortrait1
            // 
            this.chkPortrait1.AutoSize = true;
            this.chkPortrait1.Checked = true;
            this.chkPortrait1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPortrait1.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.chkPortrait1.ForeColor = System.Drawing.Color.White;
            this.chkPortrait1.Location = new System.Drawing.Point(165, 173);
            this.chkPortrait1.Name = "chkPortrait1";
            this.chkPortrait1.Size = new System.Drawing.Size(85, 19);
            this.chkPortrait1.TabIndex = 15;
            this.chkPortrait1.Text = "Portrait #1";
            this.chkPortrait1.UseVisualStyleBackColor = true;
            this.chkPortrait1.CheckedChanged += new System.EventHandler(this.chkPortrait1_CheckedChanged);
            // 
            // lblAllow
            // 
            this.lblAllow.AutoSize = true;
            this.lblAllow.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllow.ForeColor = System.Drawing.Color.White;
            this.lblAllow.Location = new System.Drawing.Point(118, 129);
            this.lblAllow.Name = "lblAllow";
            this.lblAllow.Size = new System.Drawing.Size(186, 15);
            this.lblAllow.TabIndex = 14;
            this.lblAllow.Text = "Rotate Screen when OQO is held:";
            // 
            // chkUpsideDown
            // 
            this.chkUpsideDown.AutoSize = true;
            this.chkUpsideDown.Checked = true;
            this.chkUpsideDown.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpsideDown.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.chkUpsideDown.ForeColor = System.Drawing.Color.White;
            this.chkUpsideDown.Location = new System.Drawing.Point(165, 148);
            this.chkUpsideDown.Name = "chkUpsideDown";
            this.chkUpsideDown.Size = new System.Drawing.Size(98, 19);
            this.chkUpsideDown.TabIndex = 13;
            this.chkUpsideDown.Text = "Upside Down";
            this.chkUpsideDown.UseVisualStyleBackColor = true;
            this.chkUpsideDown.CheckedChanged += new System.EventHandler(this.chkUpsideDown_CheckedChanged);
            // 
            // lblScale
            // 
            this.lblScale.AutoSize = true;
            this.lblScale.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScale.ForeColor = System.Drawing.Color.White;
            this.lblScale.Location = new System.Drawing.Point(238, 47);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(113, 15);
            this.lblScale.TabIndex = 12;
            this.lblScale.Text = "(Scale of 1 to 1000)";
            // 
            // lblMS
            // 
            this.lblMS.AutoSize = true;
            this.lblMS.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMS.ForeColor = System.Drawing.Color.White;
            this.lblMS.Location = new System.Drawing.Point(238, 80);
            this.lblMS.Name = "lblMS";
            this.lblMS.Size = new System.Drawing.Size(78, 15);
            this.lblMS.TabIndex = 11;
            this.lblMS.Text = "milliseconds";
            // 
            // btnLock
            // 
            this.btnLock.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnLock.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLock.Location = new System.Drawing.Point(12, 387);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(97, 23);
            this.btnLock.TabIndex = 10;
            this.btnLock.Text = "Lock Rotation";
            this.btnLock.UseVisualStyleBackColor = false;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(225, 366);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(56, 20);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Location = new System.Drawing.Point(163, 366);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(56, 20);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Visible = false;
            // 
            // lstBlack
            // 
            this.lstBlack.FormattingEnabled = true;
            this.lstBlack.Location = new System.Drawing.Point(136, 300);
            this.lstBlack.Name = "lstBlack";
            this.lstBlack.Size = new System.Drawing.Size(145, 56);
            this.lstBlack.TabIndex = 7;
            this.lstBlack.Visible = false;
            // 
            // btnHide
            // 
            this.btnHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHide.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHide.Location = new System.Drawing.Point(335, 387);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(75, 23);
            this.btnHide.TabIndex = 0;
            this.btnHide.Text = "Hide";
            this.btnHide.UseVisualStyleBackColor = false;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(181, 235);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(56, 20);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDelay.ForeColor = System.Drawing.Color.White;
            this.lblDelay.Location = new System.Drawing.Point(96, 80);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(79, 15);
            this.lblDelay.TabIndex = 5;
            this.lblDelay.Text = "Rotate Delay:";
            // 
            // lblThreshold
            // 
            this.lblThreshold.AutoSize = true;
            this.lblThreshold.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThreshold.ForeColor = System.Drawing.Color.White;
            this.lblThreshold.Location = new System.Drawing.Point(89, 47);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(86, 15);
            this.lblThreshold.TabIndex = 0;
            this.lblThreshold.Text = "Tilt Threshold:";
            // 
            // txtDelay
            // 
            this.txtDelay.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDelay.Location = new System.Drawing.Point(181, 77);
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new System.Drawing.Size(56, 23);
            this.txtDelay.TabIndex = 2;
            this.txtDelay.TextChanged += new System.EventHandler(this.txtDelay_TextChanged);
            // 
            // txtThreshold
            // 
            this.txtThreshold.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThreshold.Location = new System.Drawing.Point(181, 44);
            this.txtThreshold.Name = "txtThreshold";
            this.txtThreshold.Size = new System.Drawing.Size(56, 23);
            this.txtThreshold.TabIndex = 1;
            this.txtThreshold.TextChanged += new System.EventHandler(this.txtThreshold_TextChanged);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(351, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(66, 15);
            this.lblVersion.TabIndex = 17;
            this.lblVersion.Text = "Version x.x";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmRotator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(444, 444);
            this.Controls.Add(this.pnlRotator);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRotator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OQO Screen Rotator";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.frmRotator_Load);
            this.Resize += new System.EventHandler(this.frmRotator_Resize);
            this.mnuRotate.ResumeLayout(false);
            this.pnlRotator.ResumeLayout(false);
            this.pnlRotator.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
