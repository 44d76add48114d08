#pragma warning disable
namespace rFactorParcer
{
    partial class SeasonForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeasonForm));
            this.dgvPilot = new System.Windows.Forms.DataGridView();
            this.SeasondataSet = new System.Data.DataSet();
            this.sFD = new System.Windows.Forms.SaveFileDialog();
            this.oFD = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvTeam = new System.Windows.Forms.DataGridView();
            this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.создатьСезонToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.открытьСезонToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сохранитьСезонToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.закрытьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.загрузитьГранприToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.выходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.правкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.обнулитьЭтапToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.копироватьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.копироватьВФорумToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.выделитьВсёToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.пересчитатьТаблицыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPilot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeasondataSet)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTeam)).BeginInit();
            this.MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPilot
            // 
            this.dgvPilot.AllowUserToAddRows = false;
            this.dgvPilot.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPilot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPilot.Location = new System.Drawing.Point(3, 3);
            this.dgvPilot.Name = "dgvPilot";
            this.dgvPilot.Size = new System.Drawing.Size(458, 232);
            this.dgvPilot.TabIndex = 1;
            // 
            // SeasondataSet
            // 
            this.SeasondataSet.DataSetName = "NewDataSet";
            // 
            // oFD
            // 
            this.oFD.FileName = "openFileDialog1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(472, 264);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvPilot);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(464, 238);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Личный Зачет";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvTeam);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(464, 238);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Командный Зачет";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvTeam
            // 
            this.dgvTeam.AllowUserToAddRows = false;
            this.dgvTeam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTeam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTeam.Location = new System.Drawing.Point(3, 3);
            this.dgvTeam.Name = "dgvTeam";
            this.dgvTeam.Size = new System.Drawing.Size(458, 232);
            this.dgvTeam.TabIndex = 0;
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.создатьСезонToolStripMenuItem,
            this.открытьСезонToolStripMenuItem,
            this.сохранитьСезонToolStripMenuItem,
            this.закрытьToolStripMenuItem,
            this.toolStripMenuItem2,
            this.загрузитьГранприToolStripMenuItem,
            this.toolStripMenuItem1,
            this.выходToolStripMenuItem});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            this.файлToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.файлToolStripMenuItem.Text = "Файл";
            // 
            // создатьСезонToolStripMenuItem
            // 
            this.создатьСезонToolStripMenuItem.Name = "создатьСезонToolStripMenuItem";
            this.создатьСезонToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
            this.создатьСезонToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.создатьСезонToolStripMenuItem.Text = "Создать";
            this.создатьСезонToolStripMenuItem.Click += new System.EventHandler(this.создатьСезонToolStripMenuItem_Click);
            // 
            // открытьСезонToolStripMenuItem
            // 
            this.открытьСезонToolStripMenuItem.Name = "открытьСезонToolStripMenuItem";
            this.открытьСезонToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
            this.открытьСезонToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.открытьСезонToolStripMenuItem.Text = "Открыть...";
            this.открытьСезонToolStripMenuItem.Click += new System.EventHandler(this.открытьСезонToolStripMenuItem_Click);
            // 
            // сохранитьСезонToolStripMenuItem
            // 
            this.сохранитьСезонToolStripMenuItem.Enabled = false;
            this.сохранитьСезонToolStripMenuItem.Name = "сохранитьСезонToolStripMenuItem";
            this.сохранитьСезонToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
            this.сохранитьСезонToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.сохранитьСезонToolStripMenuItem.Text = "Сохранить как...";
            this.сохранитьСезонToolStripMenuItem.Click += new System.EventHandler(this.сохранитьСезонToolStripMenuItem_Click);
            // 
            // закрытьToolStripMenuItem
            // 
            this.закрытьToolStripMenuItem.Enabled = false;
            this.закрытьToolStripMenuItem.Name = "закрытьToolStripMenuItem";
            this.закрытьToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control;
            this.закрытьToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.закрытьToolStripMenuItem.Text = "Закрыть";
            this.закрытьToolStripMenuItem.Click += new System.EventHandler(this.закрытьToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(220, 6);
            // 
            // загрузитьГранприToolStripMenuItem
            // 
            this.загрузитьГранприToolStripMenuItem.Enabled = false;
            this.загрузитьГранприToolStripMenuItem.Name = "загрузитьГранприToolStripMenuItem";
            this.загрузитьГранприToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control;
            this.загрузитьГранприToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.загрузитьГранприToolStripMenuItem.Text = "Загрузить Гран-при";
            this.загрузитьГранприToolStripMenuItem.Click += new System.EventHandler(this.загрузитьГранприToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(220, 6);
            // 
            // выходToolStripMenuItem
            // 
            this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
            this.выходToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control;
            this.выходToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.выходToolStripMenuItem.Text = "Выход";
            this.выходToolStripMenuItem.Click += new System.EventHandler(this.выходToolStripMenuItem_Click);
            // 
            // правкаToolStripMenuItem
            // 
            this.правкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.пересчитатьТаблицыToolStripMenuItem,
            this.обнулитьЭтапToolStripMenuItem,
            this.toolStripMenuItem3,
            this.копироватьToolStripMenuItem,
            this.копироватьВФорумToolStripMenuItem,
            this.toolStripMenuItem4,
            this.выделитьВсёToolStripMenuItem});
            this.правкаToolStripMenuItem.Name = "правкаToolStripMenuItem";
            this.правкаToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.правкаToolStripMenuItem.Text = "Правка";
            // 
            // обнулитьЭтапToolStripMenuItem
            // 
            this.обнулитьЭтапToolStripMenuItem.Enabled = false;
            this.обнулитьЭтапToolStripMenuItem.Name = "обнулитьЭтапToolStripMenuItem";
            this.обнулитьЭтапToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.обнулитьЭтапToolStripMenuItem.Text = "Обнулить Этап...";
            this.обнулитьЭтапToolStripMenuItem.Click += new System.EventHandler(this.обнулитьЭтапToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(192, 6);
            // 
            // копироватьToolStripMenuItem
            // 
            this.копироватьToolStripMenuItem.Enabled = false;
            this.копироватьToolStripMenuItem.Name = "копироватьToolStripMenuItem";
            this.копироватьToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
            this.копироватьToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.копироватьToolStripMenuItem.Text = "Копировать";
            this.копироватьToolStripMenuItem.Click += new System.EventHandler(this.копироватьToolStripMenuItem_Click);
            // 
            // копироватьВФорумToolStripMenuItem
            // 
            this.копироватьВФорумToolStripMenuItem.Enabled = false;
            this.копироватьВФорумToolStripMenuItem.Name = "копироватьВФорумToolStripMenuItem";
            this.копироватьВФорумToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.копироватьВФорумToolStripMenuItem.Text = "Копировать в форум";
            this.копироватьВФорумToolStripMenuItem.Click += new System.EventHandler(this.копироватьВФорумToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(192, 6);
            // 
            // выделитьВсёToolStripMenuItem
            // 
            this.выделитьВсёToolStripMenuItem.Enabled = false;
            this.выделитьВсёToolStripMenuItem.Name = "выделитьВсёToolStripMenuItem";
            this.выделитьВсёToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control;
            this.выделитьВсёToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.выделитьВсёToolStripMenuItem.Text = "Выделить всё";
            this.выделитьВсёToolStripMenuItem.Click += new System.EventHandler(this.выделитьВсёToolStripMenuItem_Click);
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.правкаToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(472, 24);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "MainMenu";
            // 
            // пересчитатьТаблицыToolStripMenuItem
            // 
            this.пересчитатьТаблицыToolStripMenuItem.Name = "пересчитатьТаблицыToolStripMenuItem";
            this.пересчитатьТаблицыToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.пересчитатьТаблицыToolStripMenuItem.Text = "Пересчитать таблицы";
            this.пересчитатьТаблицыToolStripMenuItem.Click += new System.EventHandler(this.пересчитатьТаблицыToolStripMenuItem_Click);
            // 
            // SeasonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 288);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.Name = "SeasonForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "rFP Сезон 1.02";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPilot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeasondataSet)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTeam)).EndInit();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataGridView dgvPilot;
        private System.Data.DataSet SeasondataSet;
        private System.Windows.Forms.SaveFileDialog sFD;
        private System.Windows.Forms.OpenFileDialog oFD;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dgvTeam;
        private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem создатьСезонToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem открытьСезонToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сохранитьСезонToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem закрытьToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem загрузитьГранприToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem выходToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem правкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem обнулитьЭтапToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem копироватьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem копироватьВФорумToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem выделитьВсёToolStripMenuItem;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem пересчитатьТаблицыToolStripMenuItem;
    }
}
