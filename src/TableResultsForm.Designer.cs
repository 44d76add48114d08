namespace rFactorParcer
{
    partial class TableResultsForm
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
            this.Main_dgv = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.Main_dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // Main_dgv
            // 
            this.Main_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Main_dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main_dgv.Location = new System.Drawing.Point(0, 0);
            this.Main_dgv.Name = "Main_dgv";
            this.Main_dgv.Size = new System.Drawing.Size(472, 288);
            this.Main_dgv.TabIndex = 0;
            // 
            // TableResultsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 288);
            this.Controls.Add(this.Main_dgv);
            this.Name = "TableResultsForm";
            this.Text = "Таблица";
            ((System.ComponentModel.ISupportInitialize)(this.Main_dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView Main_dgv;
    }
}
