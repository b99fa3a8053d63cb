namespace CalbeNix
{
    partial class FormAppData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAppData));
            this.buttonMobileData = new System.Windows.Forms.Button();
            this.buttonUploadToCloud = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonMobileData
            // 
            this.buttonMobileData.Location = new System.Drawing.Point(29, 15);
            this.buttonMobileData.Name = "buttonMobileData";
            this.buttonMobileData.Size = new System.Drawing.Size(240, 55);
            this.buttonMobileData.TabIndex = 0;
            this.buttonMobileData.Text = "Download For Mobile App";
            this.buttonMobileData.UseVisualStyleBackColor = true;
            this.buttonMobileData.Click += new System.EventHandler(this.buttonMobileData_Click);
            // 
            // buttonUploadToCloud
            // 
            this.buttonUploadToCloud.Location = new System.Drawing.Point(29, 76);
            this.buttonUploadToCloud.Name = "buttonUploadToCloud";
            this.buttonUploadToCloud.Size = new System.Drawing.Size(240, 52);
            this.buttonUploadToCloud.TabIndex = 1;
            this.buttonUploadToCloud.Text = "Upload To My Restaurant(Public)";
            this.buttonUploadToCloud.UseVisualStyleBackColor = true;
            this.buttonUploadToCloud.Click += new System.EventHandler(this.buttonUploadToCloud_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.ForeColor = System.Drawing.Color.Red;
            this.labelMessage.Location = new System.Drawing.Point(29, 135);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(10, 13);
            this.labelMessage.TabIndex = 2;
            this.labelMessage.Text = ".";
            // 
            // FormAppData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 161);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonUploadToCloud);
            this.Controls.Add(this.buttonMobileData);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormAppData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download App Data";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormAppData_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonMobileData;
        private System.Windows.Forms.Button buttonUploadToCloud;
        private System.Windows.Forms.Label labelMessage;
    }
}
