namespace TelvaRio
{
    partial class Form_about
    {
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnOk;

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(20, 24);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Selvivan T-Converter V1.3";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(165, 60);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // Form_about
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(260, 100);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_about";
            this.Text = "关于 Selvivan T-Converter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
