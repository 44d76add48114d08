namespace rFactorParcer
{
    partial class WaitForm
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
            this.Readylabel = new System.Windows.Forms.Label();
            this.PB = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // Readylabel
            // 
            this.Readylabel.AutoSize = true;
            this.Readylabel.Location = new System.Drawing.Point(12, 9);
            this.Readylabel.Name = "Readylabel";
            this.Readylabel.Size = new System.Drawing.Size(131, 13);
            this.Readylabel.TabIndex = 0;
            this.Readylabel.Text = "Файл обрабатывается...";
            // 
            // PB
            // 
            this.PB.Location = new System.Drawing.Point(12, 32);
            this.PB.Name = "PB";
            this.PB.Size = new System.Drawing.Size(268, 23);
            this.PB.TabIndex = 1;
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 67);
            this.ControlBox = false;
            this.Controls.Add(this.PB);
            this.Controls.Add(this.Readylabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Подождите";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label Readylabel;
        public System.Windows.Forms.ProgressBar PB;
    }
}
