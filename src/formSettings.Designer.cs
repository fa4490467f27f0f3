namespace Portable_Sat_Rotor
{
    partial class formSettings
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
            this.lblComPort = new System.Windows.Forms.Label();
            this.cbComPort = new System.Windows.Forms.ComboBox();
            this.lblUDPport = new System.Windows.Forms.Label();
            this.nudUDPport = new System.Windows.Forms.NumericUpDown();
            this.lblSATipAddress = new System.Windows.Forms.Label();
            this.tbSATipAddress = new System.Windows.Forms.TextBox();
            this.cbUDPEnabled = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudUDPport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(12, 15);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(58, 13);
            this.lblComPort.TabIndex = 0;
            this.lblComPort.Text = "Serial Port:";
            // 
            // cbComPort
            // 
            this.cbComPort.Location = new System.Drawing.Point(140, 12);
            this.cbComPort.Name = "cbComPort";
            this.cbComPort.Size = new System.Drawing.Size(140, 21);
            this.cbComPort.TabIndex = 1;
            // 
            // lblUDPport
            // 
            this.lblUDPport.AutoSize = true;
            this.lblUDPport.Location = new System.Drawing.Point(12, 42);
            this.lblUDPport.Name = "lblUDPport";
            this.lblUDPport.Size = new System.Drawing.Size(55, 13);
            this.lblUDPport.TabIndex = 2;
            this.lblUDPport.Text = "UDP Port:";
            // 
            // nudUDPport
            // 
            this.nudUDPport.Location = new System.Drawing.Point(140, 39);
            this.nudUDPport.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.nudUDPport.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudUDPport.Name = "nudUDPport";
            this.nudUDPport.Size = new System.Drawing.Size(140, 20);
            this.nudUDPport.TabIndex = 3;
            this.nudUDPport.Value = new decimal(new int[] {
            12000,
            0,
            0,
            0});
            // 
            // lblSATipAddress
            // 
            this.lblSATipAddress.AutoSize = true;
            this.lblSATipAddress.Location = new System.Drawing.Point(12, 68);
            this.lblSATipAddress.Name = "lblSATipAddress";
            this.lblSATipAddress.Size = new System.Drawing.Size(118, 13);
            this.lblSATipAddress.TabIndex = 4;
            this.lblSATipAddress.Text = "S.A.T. box IP Address:";
            // 
            // tbSATipAddress
            // 
            this.tbSATipAddress.Location = new System.Drawing.Point(140, 65);
            this.tbSATipAddress.Name = "tbSATipAddress";
            this.tbSATipAddress.Size = new System.Drawing.Size(140, 20);
            this.tbSATipAddress.TabIndex = 5;
            // 
            // cbUDPEnabled
            // 
            this.cbUDPEnabled.AutoSize = true;
            this.cbUDPEnabled.Location = new System.Drawing.Point(15, 94);
            this.cbUDPEnabled.Name = "cbUDPEnabled";
            this.cbUDPEnabled.Size = new System.Drawing.Size(160, 17);
            this.cbUDPEnabled.TabIndex = 6;
            this.cbUDPEnabled.Text = "Enable S.A.T. box interface";
            this.cbUDPEnabled.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 122);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // formSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(304, 157);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbUDPEnabled);
            this.Controls.Add(this.tbSATipAddress);
            this.Controls.Add(this.lblSATipAddress);
            this.Controls.Add(this.nudUDPport);
            this.Controls.Add(this.lblUDPport);
            this.Controls.Add(this.cbComPort);
            this.Controls.Add(this.lblComPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSettings";
            this.ShowInTaskbar = false;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudUDPport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.ComboBox cbComPort;
        private System.Windows.Forms.Label lblUDPport;
        private System.Windows.Forms.NumericUpDown nudUDPport;
        private System.Windows.Forms.Label lblSATipAddress;
        private System.Windows.Forms.TextBox tbSATipAddress;
        private System.Windows.Forms.CheckBox cbUDPEnabled;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
