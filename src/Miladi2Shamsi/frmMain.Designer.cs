namespace Miladi2Shamsi
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtpMiladi = new System.Windows.Forms.DateTimePicker();
            this.btnConvert = new specialButtons.SpecialButton();
            this.lblShamsi = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dtpMiladi
            // 
            this.dtpMiladi.Location = new System.Drawing.Point(12, 12);
            this.dtpMiladi.Name = "dtpMiladi";
            this.dtpMiladi.Size = new System.Drawing.Size(260, 20);
            this.dtpMiladi.TabIndex = 0;
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(12, 44);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(112, 32);
            this.btnConvert.TabIndex = 1;
            this.btnConvert.text = "Convert";
            this.btnConvert.clicked += new specialButtons.SpecialButton.click(this.btnConvert_clicked);
            // 
            // lblShamsi
            // 
            this.lblShamsi.AutoSize = true;
            this.lblShamsi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblShamsi.Location = new System.Drawing.Point(140, 51);
            this.lblShamsi.Name = "lblShamsi";
            this.lblShamsi.Size = new System.Drawing.Size(0, 19);
            this.lblShamsi.TabIndex = 2;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 90);
            this.Controls.Add(this.lblShamsi);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.dtpMiladi);
            this.Name = "frmMain";
            this.Text = "Miladi2Shamsi";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpMiladi;
        private specialButtons.SpecialButton btnConvert;
        private System.Windows.Forms.Label lblShamsi;
    }
}
