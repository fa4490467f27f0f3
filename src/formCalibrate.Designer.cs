namespace Portable_Sat_Rotor
{
    partial class formCalibrate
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
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lblAngleVolts = new System.Windows.Forms.Label();
            this.lblStoredValue = new System.Windows.Forms.Label();
            this.btnSet0 = new System.Windows.Forms.Button();
            this.btnSet90 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblInstructions
            // 
            this.lblInstructions.Location = new System.Drawing.Point(12, 9);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(260, 30);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "Point the dish at 0° or 90° elevation, then store that position.";
            // 
            // lblAngleVolts
            // 
            this.lblAngleVolts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAngleVolts.Location = new System.Drawing.Point(12, 45);
            this.lblAngleVolts.Name = "lblAngleVolts";
            this.lblAngleVolts.Size = new System.Drawing.Size(260, 20);
            this.lblAngleVolts.TabIndex = 1;
            this.lblAngleVolts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStoredValue
            // 
            this.lblStoredValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStoredValue.Location = new System.Drawing.Point(12, 71);
            this.lblStoredValue.Name = "lblStoredValue";
            this.lblStoredValue.Size = new System.Drawing.Size(260, 20);
            this.lblStoredValue.TabIndex = 2;
            this.lblStoredValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSet0
            // 
            this.btnSet0.Location = new System.Drawing.Point(56, 102);
            this.btnSet0.Name = "btnSet0";
            this.btnSet0.Size = new System.Drawing.Size(75, 23);
            this.btnSet0.TabIndex = 3;
            this.btnSet0.Text = "Set 0°";
            this.btnSet0.UseVisualStyleBackColor = true;
            this.btnSet0.Click += new System.EventHandler(this.btnSet0_Click);
            // 
            // btnSet90
            // 
            this.btnSet90.Location = new System.Drawing.Point(153, 102);
            this.btnSet90.Name = "btnSet90";
            this.btnSet90.Size = new System.Drawing.Size(75, 23);
            this.btnSet90.TabIndex = 4;
            this.btnSet90.Text = "Set 90°";
            this.btnSet90.UseVisualStyleBackColor = true;
            this.btnSet90.Click += new System.EventHandler(this.btnSet90_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // formCalibrate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 137);
            this.Controls.Add(this.btnSet90);
            this.Controls.Add(this.btnSet0);
            this.Controls.Add(this.lblStoredValue);
            this.Controls.Add(this.lblAngleVolts);
            this.Controls.Add(this.lblInstructions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formCalibrate";
            this.ShowInTaskbar = false;
            this.Text = "Calibrate Elevation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formCalibrate_FormClosing);
            this.Load += new System.EventHandler(this.formCalibrate_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Label lblAngleVolts;
        private System.Windows.Forms.Label lblStoredValue;
        private System.Windows.Forms.Button btnSet0;
        private System.Windows.Forms.Button btnSet90;
        private System.Windows.Forms.Timer timer1;
    }
}
