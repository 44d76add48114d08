/*
 * Keeps a racing season's standings in one DataSet of two tables: table 0 for drivers, named after
 * the season, and table 1, named "Team", for teams. Each table has a unique name column, one Int16
 * column per round ("Этап 1" to "Этап N") and a last "Итого" total column, so round k sits at
 * column index k and the total at the last index. Creating or opening a season fills the DataSet
 * and binds it to dgvPilot and dgvTeam. Loading a Grand Prix log writes points into a chosen
 * round, and CheckSeasonResults then recomputes every total. The copy, zero and forum handlers
 * rely on that same column layout. Menu items are switched on and off in step with whether a
 * season is loaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace rFactorParcer
{
    public partial class SeasonForm : Form
    {
        /// <summary>
        /// Matches the Text set in the designer, so closing a season restores the bare title and
        /// opening one appends " - " plus the season name.
        /// </summary>
        const string WINDOW_TITLE = "rFP Сезон 1.02";
        /// <summary>
        /// Name of the driver table; Tables[SEASON_TITLE] lookups depend on it matching table 0's
        /// TableName. It is set on create and open and cleared on close, and the close handler acts
        /// only when it is non-empty.
        /// </summary>
        string SEASON_TITLE = "";
        
        public SeasonForm()
        {
            InitializeComponent();
        }

        // Выход из приложения
        private void выходToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Создать новый сезон
        private void создатьСезонToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so its text boxes are read only after it closes; nothing
            // changes unless it returns OK and the round count parses as a short.
            AddNewSeasonForm addnew = new AddNewSeasonForm();
            addnew.ShowDialog(this);
            if (addnew.DialogResult == DialogResult.OK && short.TryParse(addnew.GPtextBox.Text, out _))
            {
                SEASON_TITLE = addnew.SeasonTitletextBox.Text;

                // For a count of 3 the columns become Пилот, Этап 1, Этап 2, Этап 3, Итого at
                // indexes 0 to 4. A count of 0 or a negative number skips the round loop and
                // leaves only the name and total.
                DataTable driverTable = new DataTable();
                Text = WINDOW_TITLE + " - " + SEASON_TITLE;
                DataColumn dc;

                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Пилот";
                dc.Unique = true;
                driverTable.Columns.Add(dc);

                // The round count comes from the dialog text; a season is created only when it
                // parses as an Int16.
                for (int i = 1; i <= Convert.ToInt16(addnew.GPtextBox.Text); i++)
                {
                    dc = new DataColumn();
                    dc.DataType = Type.GetType("System.Int16");
                    dc.ColumnName = "Этап " + i.ToString();
                    dc.DefaultValue = 0;
                    driverTable.Columns.Add(dc);
                }

                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Int16");
                dc.ColumnName = "Итого";
                dc.DefaultValue = 0;
                driverTable.Columns.Add(dc);

                // Making Пилот the primary key lets the table reject a second row with the same
                // driver name.
                DataColumn[] PrimaryKeyColumnsD = new DataColumn[1];
                PrimaryKeyColumnsD[0] = driverTable.Columns["Пилот"];
                driverTable.PrimaryKey = PrimaryKeyColumnsD;

                // The open season's tables are dropped, so the new ones take indexes 0 and 1.
                SeasondataSet.Reset();
                SeasondataSet.Tables.Add(driverTable);
                // Naming the table after the season is what lets the other handlers find it
                // through Tables[SEASON_TITLE].
                SeasondataSet.Tables[0].TableName = SEASON_TITLE;

                // The team table mirrors the driver layout exactly, so the same round index
                // addresses the same round in both tables.
                DataTable teamTable = new DataTable();

                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = "Команда";
                dc.Unique = true;
                teamTable.Columns.Add(dc);

                for (int i = 1; i <= Convert.ToInt16(addnew.GPtextBox.Text); i++)
                {
                    dc = new DataColumn();
                    dc.DataType = Type.GetType("System.Int16");
                    dc.ColumnName = "Этап " + i.ToString();
                    dc.DefaultValue = 0;
                    teamTable.Columns.Add(dc);
                }

                dc = new DataColumn();
                dc.DataType = Type.GetType("System.Int16");
                dc.ColumnName = "Итого";
                dc.DefaultValue = 0;
                teamTable.Columns.Add(dc);

                DataColumn[] PrimaryKeyColumnsT = new DataColumn[1];
                PrimaryKeyColumnsT[0] = teamTable.Columns["Команда"];
                teamTable.PrimaryKey = PrimaryKeyColumnsT;

                SeasondataSet.Tables.Add(teamTable);
                SeasondataSet.Tables[1].TableName = "Team";

                // Copy, select-all, zero-round and forum export stay disabled here; a new season
                // enables them only after its first Grand Prix loads.
                загрузитьГранприToolStripMenuItem.Enabled = true;
                закрытьToolStripMenuItem.Enabled = true;
                сохранитьСезонToolStripMenuItem.Enabled = true;
                dgvPilot.DataSource = SeasondataSet.Tables[SEASON_TITLE];
                dgvTeam.DataSource = SeasondataSet.Tables[1];
            }
        }

        // Закрыть сезон
        private void закрытьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reset drops both tables and their schema, so a later Grand Prix load cannot run
            // until a season is created or opened again; the matching menu items are disabled
            // below.
            if (SEASON_TITLE != "")
            {
                SEASON_TITLE = "";
                dgvPilot.DataSource = null;
                SeasondataSet.Reset();
                SeasondataSet.Clear();
                Text = WINDOW_TITLE;
                загрузитьГранприToolStripMenuItem.Enabled = false;
                закрытьToolStripMenuItem.Enabled = false;
                сохранитьСезонToolStripMenuItem.Enabled = false;
                выделитьВсёToolStripMenuItem.Enabled = false;
                копироватьToolStripMenuItem.Enabled = false;
                обнулитьЭтапToolStripMenuItem.Enabled = false;
                копироватьВФорумToolStripMenuItem.Enabled = false;
            }
        }

        // Загрузить результаты гран-при
        private void загрузитьГранприToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The round list has one entry per column minus the name and total. Five columns give
            // rounds 1, 2 and 3, and the chosen text is later used directly as the column index.
            AddGPForm addgp = new AddGPForm();
            addgp.EventNum_comboBox.Items.Clear();
            for (int i = 1; i <= SeasondataSet.Tables[SEASON_TITLE].Columns.Count-2; i++)
            {
                addgp.EventNum_comboBox.Items.Add(i.ToString());
            }
            addgp.ShowDialog(this);
            if (addgp.DialogResult == DialogResult.OK)
            {
                // Accepting first sets the rollback point to the state right before this load, so
                // RejectChanges in the catch undoes only this import.
                DataSet raceDataSet = new DataSet();
                // Changes made before a failure are rolled back in the catch below.
                SeasondataSet.AcceptChanges();
                try
                {
                    // The log path comes from the dialog's text box. DTD processing is ignored and
                    // no resolver is used, and ReadXml infers a table for each repeated element of
                    // the log.
                    using (XmlReader reader = XmlReader.Create(addgp.racepath_textBox.Text, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null, IgnoreWhitespace = true }))
                    {
                        raceDataSet.ReadXml(reader);
                    }

                    // A log with fewer than four inferred tables throws here, so it reaches the
                    // catch and its message rather than this one.
                    if (raceDataSet.Tables[3].TableName.ToString() != "Race")
                        MessageBox.Show("Неверно выбран лог гонки.");
                    else
                    {
                        // The team cells of this round are summed from this log alone, so loading
                        // a round again replaces the team points as it does the drivers'.
                        for (int i = 0; i < SeasondataSet.Tables[1].Rows.Count; i++)
                            SeasondataSet.Tables[1].Rows[i][Convert.ToInt16(addgp.EventNum_comboBox.Text)] = 0;
                        // Each Driver row of the log is matched to a season driver by its Name
                        // field. The Points text is stored in the Int16 round column, and the
                        // table converts it on assignment.
                        for (int i = 0; i < raceDataSet.Tables["Driver"].Rows.Count; i++)
                        {
                            int index = -1;
                            // This is a linear scan; because Пилот is the primary key, at most one
                            // row can match.
                            for (int l = 0; l < SeasondataSet.Tables[0].Rows.Count; l++)
                            {
                                if (SeasondataSet.Tables[SEASON_TITLE].Rows[l].ItemArray[0].ToString() ==
                                    raceDataSet.Tables["Driver"].Rows[i].ItemArray[raceDataSet.Tables["Driver"].Columns["Name"].Ordinal].ToString())
                                {
                                    index = l;
                                }
                            }
                            if (index != -1)
                            {
                                SeasondataSet.Tables[SEASON_TITLE].Rows[index][Convert.ToInt16(addgp.EventNum_comboBox.Text)] =
                                    raceDataSet.Tables["Driver"].Rows[i].ItemArray[raceDataSet.Tables["Driver"].Columns["Points"].Ordinal].ToString();
                            }
                            else
                            {
                                // Adding a row with only the name fills the round and total
                                // columns with their default 0. Rows.Add appends, so the last row
                                // is the one just added and receives this round's points.
                                SeasondataSet.Tables[SEASON_TITLE].Rows.Add(raceDataSet.Tables["Driver"].Rows[i].ItemArray[raceDataSet.Tables["Driver"].Columns["Name"].Ordinal].ToString());
                                SeasondataSet.Tables[SEASON_TITLE].Rows[SeasondataSet.Tables[SEASON_TITLE].Rows.Count - 1][Convert.ToInt16(addgp.EventNum_comboBox.Text)] =
                                    raceDataSet.Tables["Driver"].Rows[i].ItemArray[raceDataSet.Tables["Driver"].Columns["Points"].Ordinal].ToString();
                            }

                            index = -1;
                            // The same lookup runs on the team table, keyed by the driver's
                            // TeamName.
                            for (int l = 0; l < SeasondataSet.Tables[1].Rows.Count; l++)
                            {
                                if (SeasondataSet.Tables[1].Rows[l].ItemArray[0].ToString() ==
                                    raceDataSet.Tables["Driver"].Rows[i].ItemArray[raceDataSet.Tables["Driver"].Columns["TeamName"].Ordinal].ToString())
                                {
                                    index = l;
                                }
                            }
                            if (index != -1)
                            {
                                // Team points for a round are accumulated driver by driver.
                                SeasondataSet.Tables[1].Rows[index][Convert.ToInt16(addgp.EventNum_comboBox.Text)] =
                                    (Convert.ToInt16(SeasondataSet.Tables[1].Rows[index][Convert.ToInt16(addgp.EventNum_comboBox.Text)]) + Convert.ToInt16(raceDataSet.Tables["Driver"].Rows[i].ItemArray[raceDataSet.Tables["Driver"].Columns["Points"].Ordinal].ToString())).ToString();
                            }
                            else
                            {
                                // The first driver seen for a team creates its row with that
                                // driver's points. Later teammates are added on top, so drivers
                                // scoring 10 and 6 give the team 16 for the round.
                                SeasondataSet.Tables[1].Rows.Add(raceDataSet.Tables["Driver"].Rows[i].ItemArray[raceDataSet.Tables["Driver"].Columns["TeamName"].Ordinal].ToString());
                                SeasondataSet.Tables[1].Rows[SeasondataSet.Tables[1].Rows.Count - 1][Convert.ToInt16(addgp.EventNum_comboBox.Text)] =
                                    raceDataSet.Tables["Driver"].Rows[i].ItemArray[raceDataSet.Tables["Driver"].Columns["Points"].Ordinal].ToString();
                            }
                        }
                        // Empty cells in any column are set to "0" so that CheckSeasonResults can
                        // convert each round cell to a number; Convert.ToInt32 on an empty string
                        // would throw.
                        for (int i = 0; i < SeasondataSet.Tables[0].Columns.Count; i++)
                        {
                            for (int j = 0; j < SeasondataSet.Tables[0].Rows.Count; j++)
                            {
                                if (SeasondataSet.Tables[0].Rows[j][i].ToString() == "")
                                    SeasondataSet.Tables[0].Rows[j][i] = "0";
                            }
                        }
                        for (int i = 0; i < SeasondataSet.Tables[1].Columns.Count; i++)
                        {
                            for (int j = 0; j < SeasondataSet.Tables[1].Rows.Count; j++)
                            {
                                if (SeasondataSet.Tables[1].Rows[j][i].ToString() == "")
                                    SeasondataSet.Tables[1].Rows[j][i] = "0";
                            }
                        }

                        // Totals are recomputed before sorting so the order reflects the points
                        // just loaded.
                        CheckSeasonResults();

                        SeasondataSet.Tables[0].DefaultView.Sort = "Итого DESC";
                        SeasondataSet.Tables[1].DefaultView.Sort = "Итого DESC";

                        загрузитьГранприToolStripMenuItem.Enabled = true;
                        закрытьToolStripMenuItem.Enabled = true;
                        сохранитьСезонToolStripMenuItem.Enabled = true;
                        выделитьВсёToolStripMenuItem.Enabled = true;
                        копироватьToolStripMenuItem.Enabled = true;
                        обнулитьЭтапToolStripMenuItem.Enabled = true;
                        копироватьВФорумToolStripMenuItem.Enabled = true;

                        // Rebinding after the import shows the new rows, and sorting by Итого
                        // descending puts the leaders on top.
                        dgvPilot.DataSource = SeasondataSet.Tables[0];
                        dgvPilot.Sort(dgvPilot.Columns["Итого"], ListSortDirection.Descending);

                        dgvTeam.DataSource = SeasondataSet.Tables[1];
                        dgvTeam.Sort(dgvTeam.Columns["Итого"], ListSortDirection.Descending);

                    }
                }
                catch
                {
                    SeasondataSet.RejectChanges();
                    MessageBox.Show("Невозможно открыть файл гран-при.","Ошибка");
                }
            }
        }

        // Открыть результаты сезона
        private void открытьСезонToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The name is cleared first, so a cancelled dialog leaves it empty and nothing is
            // opened.
            oFD.FileName = "";
            oFD.Filter = "Файлы сезона|*.sd";
            oFD.ShowDialog();
            if (oFD.FileName != "")
            {
                // The file is read into a new DataSet, which replaces the open season only when
                // it holds the driver and team tables with their totals.
                DataSet openedDataSet = new DataSet();
                try
                {
                    using (XmlReader reader = XmlReader.Create(oFD.FileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null, IgnoreWhitespace = true }))
                    {
                        openedDataSet.ReadXml(reader);
                    }
                    // A file without two tables that both have Итого is sent to the same catch as
                    // unreadable XML, so the open season stays untouched.
                    if (openedDataSet.Tables.Count < 2 || openedDataSet.Tables[0].Columns["Итого"] == null || openedDataSet.Tables[1].Columns["Итого"] == null)
                        throw new XmlException();
                }
                catch
                {
                    MessageBox.Show("Невозможно открыть файл сезона.", "Ошибка");
                    return;
                }
                // Only after validation does the new DataSet replace the field, and both grids are
                // then rebound to its tables.
                SeasondataSet = openedDataSet;
                dgvPilot.DataSource = null;
                dgvPilot.DataSource = SeasondataSet.Tables[0];            
                dgvPilot.Sort(dgvPilot.Columns["Итого"], ListSortDirection.Descending);

                dgvTeam.DataSource = SeasondataSet.Tables[1];
                dgvTeam.Sort(dgvTeam.Columns["Итого"], ListSortDirection.Descending);

                // The season name is taken back from the driver table's name, which is the value
                // the create handler stored and the save wrote out.
                SEASON_TITLE = SeasondataSet.Tables[0].TableName;
                Text = WINDOW_TITLE + " - " + SEASON_TITLE;
                загрузитьГранприToolStripMenuItem.Enabled = true;
                закрытьToolStripMenuItem.Enabled = true;
                сохранитьСезонToolStripMenuItem.Enabled = true;
                выделитьВсёToolStripMenuItem.Enabled = true;
                копироватьToolStripMenuItem.Enabled = true;
                обнулитьЭтапToolStripMenuItem.Enabled = true;
                копироватьВФорумToolStripMenuItem.Enabled = true;
            }
        }

        // Сохранить результаты сезона
        private void сохранитьСезонToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sFD.FileName = "";
            sFD.Filter = "Файлы сезона|*.sd";
            sFD.ShowDialog();
            if (sFD.FileName != "")
            {
                // The inline schema keeps column types, defaults and keys in the file, so an
                // opened season rebuilds the Int16 round columns instead of plain strings.
                SeasondataSet.WriteXml(sFD.FileName, XmlWriteMode.WriteSchema);
            }
        }

        // Пересчитать результаты сезона
        private void CheckSeasonResults()
        {
            // For each row the round columns 1 to Count-2 are summed and written to the last
            // column. Rounds 10, 0 and 6 give a total of 16, and Sum is reset before the next row.
            int Sum = 0;
            for (int j = 0; j < SeasondataSet.Tables[0].Rows.Count; j++)
            {
                for (int i = 1; i < SeasondataSet.Tables[0].Columns.Count - 1; i++)
                {
                    // Each cell goes through ToString and then Convert.ToInt32, so any cell that
                    // is not numeric text stops the recount with an exception.
                    Sum += Convert.ToInt32(SeasondataSet.Tables[0].Rows[j].ItemArray[i].ToString());
                }
                SeasondataSet.Tables[0].Rows[j][SeasondataSet.Tables[0].Columns.Count-1] = Sum;
                Sum = 0;
            }

            for (int j = 0; j < SeasondataSet.Tables[1].Rows.Count; j++)
            {
                for (int i = 1; i < SeasondataSet.Tables[1].Columns.Count - 1; i++)
                {
                    Sum += Convert.ToInt32(SeasondataSet.Tables[1].Rows[j].ItemArray[i].ToString());
                }
                SeasondataSet.Tables[1].Rows[j][SeasondataSet.Tables[1].Columns.Count-1] = Sum;
                Sum = 0;
            }
        }

        // Выделить всё
        private void выделитьВсёToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the driver grid is selected, which is the grid the copy command reads.
            dgvPilot.SelectAll();
        }

        // Копировать
        private void копироватьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Header text is included with the copied cells, and nothing is copied when no cell is
            // selected. A clipboard failure is reported instead of being thrown.
            dgvPilot.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
            if (dgvPilot.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                try
                {
                    Clipboard.SetDataObject(dgvPilot.GetClipboardContent());
                }
                catch
                {
                    MessageBox.Show("Невозможно скопировать в буфер обмена.", "Ошибка");
                }
            }
        }

        // Обнулить этап
        private void обнулитьЭтапToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The round list is built the same way as in the Grand Prix loader. The chosen number
            // is the column index cleared in both tables, which therefore must have the same
            // number of rounds.
            NullGPForm nullGP = new NullGPForm();
            nullGP.GPNumcomboBox.Items.Clear();
            for (int i = 1; i < SeasondataSet.Tables[SEASON_TITLE].Columns.Count - 1; i++)
            {
                nullGP.GPNumcomboBox.Items.Add(i.ToString());
            }
            nullGP.ShowDialog();
            // Requiring non-empty text keeps Convert.ToInt32 below from receiving an empty string
            // when no round was picked.
            if (nullGP.DialogResult == DialogResult.OK && nullGP.GPNumcomboBox.Text != "")
            {
                for (int i = 0; i < SeasondataSet.Tables[0].Rows.Count; i++)
                {
                    SeasondataSet.Tables[0].Rows[i][Convert.ToInt32(nullGP.GPNumcomboBox.Text)] = 0;
                }
                for (int i = 0; i < SeasondataSet.Tables[1].Rows.Count; i++)
                {
                    SeasondataSet.Tables[1].Rows[i][Convert.ToInt32(nullGP.GPNumcomboBox.Text)] = 0;
                }
                // Zeroing a round changes only its cells, so the totals are recomputed afterwards.
                CheckSeasonResults();
            }
        }

        // Копировать в форум
        private void копироватьВФорумToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds forum markup with two tables, each with a header row of column names followed
            // by one row per record. Cell values are read from the grids, so rows appear in the
            // grids' current order, which is sorted by Итого. The grids do not allow new rows, so
            // their row count matches each table's.
            string R;

            R = "[b]" + SEASON_TITLE + ". Результаты Сезона. Личный зачет.[/b]" + Environment.NewLine +
                Environment.NewLine;
            R += "[table=100%]";
            R += "[row]";
            for (int j = 0; j < SeasondataSet.Tables[0].Columns.Count; j++)
            {
                R += "[cell]";
                R += "[center][b]";
                R += SeasondataSet.Tables[0].Columns[j].ColumnName.ToString();
                R += "[/b][/center]";
                R += "[/cell]";
                
            }
            R += "[/row]";

            for (int i = 0; i < SeasondataSet.Tables[0].Rows.Count; i++)
            {
                R += "[row]";
                for (int j = 0; j < SeasondataSet.Tables[0].Columns.Count; j++)
                {
                    R += "[cell]";
                    R += dgvPilot.Rows[i].Cells[j].Value.ToString();
                    R += "[/cell]";
                }
                R += "[/row]";
            }
            R += "[/table]";

            R += Environment.NewLine +
                "[b]" + SEASON_TITLE + ". Результаты Сезона. Командный зачет.[/b]" + Environment.NewLine +
                Environment.NewLine;
            R += "[table=100%]";
            R += "[row]";
            for (int j = 0; j < SeasondataSet.Tables[1].Columns.Count; j++)
            {
                R += "[cell]";
                R += "[center][b]";
                R += SeasondataSet.Tables[1].Columns[j].ColumnName.ToString();
                R += "[/b][/center]";
                R += "[/cell]";
            }
            R += "[/row]";
            for (int i = 0; i < SeasondataSet.Tables[1].Rows.Count; i++)
            {
                R += "[row]";
                for (int j = 0; j < SeasondataSet.Tables[1].Columns.Count; j++)
                {
                    R += "[cell]";
                    R += dgvTeam.Rows[i].Cells[j].Value.ToString();
                    R += "[/cell]";
                }
                R += "[/row]";
            }
            R += "[/table]";

            // The whole text replaces the clipboard contents in a single call.
            Clipboard.SetText(R);
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void пересчитатьТаблицыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Recomputes every total from the round cells, for example after round points have
            // been edited directly in a grid.
            CheckSeasonResults();
        }
    }
}
