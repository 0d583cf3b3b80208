namespace PRUtility
{
    partial class HRFormsProgress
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HRFormsProgress));
            this.pbarHRForms = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // pbarHRForms
            // 
            this.pbarHRForms.Location = new System.Drawing.Point(12, 12);
            this.pbarHRForms.Name = "pbarHRForms";
            this.pbarHRForms.Size = new System.Drawing.Size(279, 18);
            this.pbarHRForms.TabIndex = 1;
            // 
            // HRFormsProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(307, 40);
            this.Controls.Add(this.pbarHRForms);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HRFormsProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verifying...";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar pbarHRForms;
    }
}
