namespace Portable_Sat_Rotor
{
    partial class PSR100
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSR100));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTargetAz = new System.Windows.Forms.Label();
            this.lblTargetEl = new System.Windows.Forms.Label();
            this.tbTargetAz = new System.Windows.Forms.TextBox();
            this.tbTargetEl = new System.Windows.Forms.TextBox();
            this.btnExecute = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnSendC1 = new System.Windows.Forms.Button();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.calibrateToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(624, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.mnuSettings_Click);
            // 
            // calibrateToolStripMenuItem
            // 
            this.calibrateToolStripMenuItem.Name = "calibrateToolStripMenuItem";
            this.calibrateToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.calibrateToolStripMenuItem.Text = "Calibrate";
            this.calibrateToolStripMenuItem.Click += new System.EventHandler(this.mnuCalibrate_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(1, 25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(475, 284);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblTargetAz
            // 
            this.lblTargetAz.AutoSize = true;
            this.lblTargetAz.Location = new System.Drawing.Point(13, 16);
            this.lblTargetAz.MaximumSize = new System.Drawing.Size(90, 0);
            this.lblTargetAz.MinimumSize = new System.Drawing.Size(90, 0);
            this.lblTargetAz.Name = "lblTargetAz";
            this.lblTargetAz.Size = new System.Drawing.Size(90, 13);
            this.lblTargetAz.TabIndex = 2;
            this.lblTargetAz.Text = "Target Azimuth:";
            this.lblTargetAz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTargetEl
            // 
            this.lblTargetEl.AutoSize = true;
            this.lblTargetEl.Location = new System.Drawing.Point(14, 61);
            this.lblTargetEl.MaximumSize = new System.Drawing.Size(88, 0);
            this.lblTargetEl.MinimumSize = new System.Drawing.Size(88, 0);
            this.lblTargetEl.Name = "lblTargetEl";
            this.lblTargetEl.Size = new System.Drawing.Size(88, 13);
            this.lblTargetEl.TabIndex = 3;
            this.lblTargetEl.Text = "Target Elevation:";
            this.lblTargetEl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbTargetAz
            // 
            this.tbTargetAz.Location = new System.Drawing.Point(18, 32);
            this.tbTargetAz.Name = "tbTargetAz";
            this.tbTargetAz.Size = new System.Drawing.Size(80, 20);
            this.tbTargetAz.TabIndex = 0;
            this.tbTargetAz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbTargetAz.Click += new System.EventHandler(this.tbTargetAz_Click);
            this.tbTargetAz.Enter += new System.EventHandler(this.tbTargetAz_Enter);
            this.tbTargetAz.Validating += new System.ComponentModel.CancelEventHandler(this.tbTargetAz_Validating);
            this.tbTargetAz.Validated += new System.EventHandler(this.tbTargetAz_Validated);
            // 
            // tbTargetEl
            // 
            this.tbTargetEl.Location = new System.Drawing.Point(18, 77);
            this.tbTargetEl.Name = "tbTargetEl";
            this.tbTargetEl.Size = new System.Drawing.Size(80, 20);
            this.tbTargetEl.TabIndex = 1;
            this.tbTargetEl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbTargetEl.Click += new System.EventHandler(this.tbTargetEl_Click);
            this.tbTargetEl.Enter += new System.EventHandler(this.tbTargetEl_Enter);
            this.tbTargetEl.Validating += new System.ComponentModel.CancelEventHandler(this.tbTargetEl_Validating);
            this.tbTargetEl.Validated += new System.EventHandler(this.tbTargetEl_Validated);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(20, 106);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(76, 23);
            this.btnExecute.TabIndex = 2;
            this.btnExecute.Text = "Execute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblTargetAz);
            this.panel2.Controls.Add(this.lblTargetEl);
            this.panel2.Controls.Add(this.btnExecute);
            this.panel2.Controls.Add(this.tbTargetAz);
            this.panel2.Controls.Add(this.tbTargetEl);
            this.panel2.Location = new System.Drawing.Point(490, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 148);
            this.panel2.TabIndex = 7;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnSendC1
            // 
            this.btnSendC1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendC1.Location = new System.Drawing.Point(549, 276);
            this.btnSendC1.Name = "btnSendC1";
            this.btnSendC1.Size = new System.Drawing.Size(63, 23);
            this.btnSendC1.TabIndex = 8;
            this.btnSendC1.TabStop = false;
            this.btnSendC1.Text = "Send Wakeup";
            this.btnSendC1.UseVisualStyleBackColor = true;
            this.btnSendC1.Click += new System.EventHandler(this.btnSendC1_Click);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 2000;
            this.timer2.Tick += new System.EventHandler(this.timer2_tick);
            // 
            // PSR100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 311);
            this.Controls.Add(this.btnSendC1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(200, 200);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 350);
            this.MinimumSize = new System.Drawing.Size(640, 350);
            this.Name = "PSR100";
            this.Text = "PSR-100 Portable Satellite Rotor";
            this.Activated += new System.EventHandler(this.reloadSettings);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.exitPSR100);
            this.Load += new System.EventHandler(this.PSR100_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTargetAz;
        private System.Windows.Forms.Label lblTargetEl;
        private System.Windows.Forms.TextBox tbTargetAz;
        private System.Windows.Forms.TextBox tbTargetEl;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolStripMenuItem calibrateToolStripMenuItem;
        private System.Windows.Forms.Button btnSendC1;
        private System.Windows.Forms.Timer timer2;
    }
}
