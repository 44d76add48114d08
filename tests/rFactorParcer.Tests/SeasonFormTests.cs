/*
 * Drives SeasonForm through its menu handlers: a season is created with a title and a round count,
 * race logs are loaded into rounds, and the driver and team grids are checked after each step.
 * Each test gets a fresh, shown SeasonForm from xUnit's per-test instance. Points follow race
 * results, 10, 8, 6 and 0 in race.xml and 10 and 8 in race2.xml, and a team's round score is the
 * sum of its drivers' scores. Expected rows are ordered by total, highest first, so row order is
 * part of each assertion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace rFactorParcer.Tests
{
    public class SeasonFormTests : Ui
    {
        readonly SeasonForm season = new SeasonForm();

        public SeasonFormTests()
        {
            season.Show();
        }

        /// <summary>
        /// Creates a season through the menu, filling the new-season dialog's boxes; rounds is a
        /// string because that box takes free text.
        /// </summary>
        void Create(string title, string rounds)
        {
            Answering(() => Click(season, "создатьСезонToolStripMenuItem_Click"),
                Ok<AddNewSeasonForm>(d => { d.SeasonTitletextBox.Text = title; d.GPtextBox.Text = rounds; }));
        }

        /// <summary>
        /// Loads a log into a round through the menu, filling the grand prix dialog's path and
        /// round; any handlers in more are passed after it, for messages the load shows.
        /// </summary>
        void Load(string path, string round, params Action<Form>[] more)
        {
            Answering(() => Click(season, "загрузитьГранприToolStripMenuItem_Click"), new[] {
                Ok<AddGPForm>(d => { d.racepath_textBox.Text = path; d.EventNum_comboBox.SelectedItem = round; }) }.Concat(more).ToArray());
        }

        string[][] Drivers
        {
            get { return Rows(Get<DataGridView>(season, "dgvPilot")); }
        }

        string[][] Teams
        {
            get { return Rows(Get<DataGridView>(season, "dgvTeam")); }
        }

        /// <summary>
        /// Turns cells into strings so that expected rows compare with the grid text; for example,
        /// Row("Ivanov", 0, 10) gives "Ivanov", "0", "10".
        /// </summary>
        static string[] Row(params object[] cells)
        {
            return cells.Select(c => c.ToString()).ToArray();
        }

        [Fact]
        public void CreateSeason_DriverAndTeamTables()
        {
            Create("Кубок", "3");

            var grid = Get<DataGridView>(season, "dgvPilot");
            // The driver grid has a name column, one column per round and a total column; its
            // table is named after the season title, while the team table is named Team.
            Assert.Equal(new[] { "Пилот", "Этап 1", "Этап 2", "Этап 3", "Итого" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("Кубок", ((DataTable)grid.DataSource).TableName);
            var teams = Get<DataGridView>(season, "dgvTeam");
            Assert.Equal(new[] { "Команда", "Этап 1", "Этап 2", "Этап 3", "Итого" }, teams.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("Team", ((DataTable)teams.DataSource).TableName);
            Assert.Equal("rFP Сезон 1.02 - Кубок", season.Text);

            // A new season while one is open replaces it.
            Create("Лига", "1");
            // The same grid object gets its columns rebuilt for a single round.
            Assert.Equal(new[] { "Пилот", "Этап 1", "Итого" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("Лига", ((DataTable)grid.DataSource).TableName);
            Assert.Equal(new[] { "Команда", "Этап 1", "Итого" }, teams.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Load(Log("race2.xml"), "1");
            // race2.xml in round 1 gives Kuznetsov 10 and Ivanov 8, and each total equals that
            // single round.
            Assert.Equal(new[] { Row("Kuznetsov", 10, 10), Row("Ivanov", 8, 8) }, Drivers);

            // No round count: the open season stays.
            Create("Кубок", "");
            // An empty round count creates nothing, and the Лига season and its title stay.
            Assert.Equal("rFP Сезон 1.02 - Лига", season.Text);
            Load(Log("race2.xml"), "1");
        }

        [Fact]
        public void LoadRaces_PointsTotalsAndNewDriversAndTeams()
        {
            Create("Кубок", "3");
            Load(Log("race.xml"), "2");
            // Round 2 of three: each driver has zeros in rounds 1 and 3, and Smirnov scores 0 in
            // fourth place but still gets a row.
            Assert.Equal(new[] { Row("Ivanov", 0, 10, 0, 10), Row("Petrov", 0, 8, 0, 8), Row("Sidorov", 0, 6, 0, 6), Row("Smirnov", 0, 0, 0, 0) }, Drivers);
            // Team points are the sums of their drivers' points: Red = Ivanov 10 + Petrov 8 = 18,
            // and Blue = Sidorov 6 + Smirnov 0 = 6.
            Assert.Equal(new[] { Row("Red", 0, 18, 0, 18), Row("Blue", 0, 6, 0, 6) }, Teams);

            // This log is picked with the "..." button.
            Answering(() => Click(season, "загрузитьГранприToolStripMenuItem_Click"),
                Ok<AddGPForm>(d => { Get<Button>(d, "Browsebutton").PerformClick(); d.EventNum_comboBox.SelectedItem = "1"; }),
                FileName(() => Get<OpenFileDialog>(Opened<AddGPForm>(), "OFD"), Log("race2.xml")));
            // Adding race2.xml as round 1 raises Ivanov to 8 + 10 = 18, gives the new driver
            // Kuznetsov a row with 10, and reorders the rows by total.
            Assert.Equal(new[] { Row("Ivanov", 8, 10, 0, 18), Row("Kuznetsov", 10, 0, 0, 10), Row("Petrov", 0, 8, 0, 8),
                Row("Sidorov", 0, 6, 0, 6), Row("Smirnov", 0, 0, 0, 0) }, Drivers);
            // Red totals 8 + 18 = 26, and the new team Green enters with 10.
            Assert.Equal(new[] { Row("Red", 8, 18, 0, 26), Row("Green", 10, 0, 0, 10), Row("Blue", 0, 6, 0, 6) }, Teams);
        }

        [Fact]
        public void LoadSameRoundAgain_ReplacesTeamPoints()
        {
            Create("Кубок", "3");
            Load(Log("race.xml"), "2");
            Load(Log("race.xml"), "2");
            // Loading round 2 twice replaces its points instead of adding to them, so Ivanov stays
            // at 10 and Red at 18, not 20 and 36.
            Assert.Equal(new[] { Row("Ivanov", 0, 10, 0, 10), Row("Petrov", 0, 8, 0, 8), Row("Sidorov", 0, 6, 0, 6), Row("Smirnov", 0, 0, 0, 0) }, Drivers);
            Assert.Equal(new[] { Row("Red", 0, 18, 0, 18), Row("Blue", 0, 6, 0, 6) }, Teams);
        }

        [Fact]
        public void LoadWrongFiles_SaysSoAndSeasonStays()
        {
            Create("Кубок", "2");
            var shown = new List<string>();
            Load(Log("qualify.xml"), "1", Message(shown));
            Load(Path.Combine(Path.GetTempPath(), "нет такого файла.xml"), "1", Message(shown));
            // A qualifying log and a missing path each give their own message and add no drivers.
            Assert.Equal(new[] { "Неверно выбран лог гонки.", "Невозможно открыть файл гран-при." }, shown);
            Assert.Empty(Drivers);

            Load(Log("race2.xml"), "2");
            // A later round-2 load still works after the failed loads.
            Assert.Equal(new[] { Row("Kuznetsov", 0, 10, 10), Row("Ivanov", 0, 8, 8) }, Drivers);
            Answering(() => Click(season, "обнулитьЭтапToolStripMenuItem_Click"), Ok<NullGPForm>(d => d.GPNumcomboBox.SelectedItem = "2"));
            Click(season, "копироватьВФорумToolStripMenuItem_Click");
            // After round 2 is reset, the forum copy still starts with a driver standings header
            // built from the season title.
            Assert.StartsWith("[b]Кубок. Результаты Сезона. Личный зачет.[/b]", Clipboard.GetText());
        }

        [Fact]
        public void SaveCloseAndOpen_SameSeasonThatStillLoads()
        {
            Create("Кубок", "2");
            Load(Log("race2.xml"), "1");
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sd");
            // Saves to a random .sd file in the temp folder, then closes the season, which empties
            // the grid.
            Answering(() => Click(season, "сохранитьСезонToolStripMenuItem_Click"), FileName(() => Get<SaveFileDialog>(season, "sFD"), file));
            Click(season, "закрытьToolStripMenuItem_Click");
            Assert.Empty(Drivers);

            Answering(() => Click(season, "открытьСезонToolStripMenuItem_Click"), FileName(() => Get<OpenFileDialog>(season, "oFD"), file));
            Assert.Equal("rFP Сезон 1.02 - Кубок", season.Text);
            // Reopening restores the title, the per-round points and the row order in both tables.
            Assert.Equal(new[] { Row("Kuznetsov", 10, 0, 10), Row("Ivanov", 8, 0, 8) }, Drivers);
            Assert.Equal(new[] { Row("Green", 10, 0, 10), Row("Red", 8, 0, 8) }, Teams);

            // A broken file or one without the two tables is refused and the season stays.
            string broken = Path.GetTempFileName();
            var shown = new List<string>();
            foreach (string text in new[] { "<season><a>1", "<season><a>1</a></season>" })
            {
                File.WriteAllText(broken, text);
                Answering(() => Click(season, "открытьСезонToolStripMenuItem_Click"), FileName(() => Get<OpenFileDialog>(season, "oFD"), broken), Message(shown));
            }
            // Both malformed XML and well-formed XML without the two tables give the same message,
            // and the open season keeps its title and rows.
            Assert.Equal(new[] { "Невозможно открыть файл сезона.", "Невозможно открыть файл сезона." }, shown);
            Assert.Equal("rFP Сезон 1.02 - Кубок", season.Text);
            Assert.Equal(new[] { Row("Kuznetsov", 10, 0, 10), Row("Ivanov", 8, 0, 8) }, Drivers);

            Load(Log("race.xml"), "2");
            // A race loaded after reopening adds to the restored points: Ivanov 8 + 10 = 18 and
            // Red 8 + 18 = 26.
            Assert.Equal(Row("Ivanov", 8, 10, 18), Drivers[0]);
            Assert.Equal(Row("Red", 8, 18, 26), Teams[0]);
        }

        [Fact]
        public void ResetRoundAndRecount()
        {
            Create("Кубок", "2");
            Load(Log("race.xml"), "1");
            Load(Log("race2.xml"), "2");
            Answering(() => Click(season, "обнулитьЭтапToolStripMenuItem_Click"), Ok<NullGPForm>(d => d.GPNumcomboBox.SelectedItem = "1"));
            // Resetting round 1 zeroes it for every driver and team, and totals recount from the
            // rounds left, so Ivanov keeps only round 2's 8.
            Assert.Equal(Row("Ivanov", 0, 8, 8), Drivers.Single(r => r[0] == "Ivanov"));
            Assert.Equal(Row("Red", 0, 8, 8), Teams.Single(r => r[0] == "Red"));
            // Blue scored only in round 1, so it drops to zero but keeps its row.
            Assert.Equal(Row("Blue", 0, 0, 0), Teams.Single(r => r[0] == "Blue"));

            // OK with no round chosen resets nothing.
            Answering(() => Click(season, "обнулитьЭтапToolStripMenuItem_Click"), Ok<NullGPForm>(d => { }));
            Assert.Equal(Row("Ivanov", 0, 8, 8), Drivers.Single(r => r[0] == "Ivanov"));

            DataTable drivers = Get<DataSet>(season, "SeasondataSet").Tables[0];
            // The first table holds drivers keyed by name, which lets Rows.Find reach Petrov;
            // editing a cell directly changes no total until the recount.
            drivers.Rows.Find("Petrov")["Этап 2"] = 5;
            Click(season, "пересчитатьТаблицыToolStripMenuItem_Click");
            // The recount sums the rounds again: 0 + 5 = 5.
            Assert.Equal(Row("Petrov", 0, 5, 5), Drivers.Single(r => r[0] == "Petrov"));
        }

        [Fact]
        public void CopyTableAndCopyToForum()
        {
            Create("Кубок", "1");
            Load(Log("race2.xml"), "1");

            Click(season, "выделитьВсёToolStripMenuItem_Click");
            Click(season, "копироватьToolStripMenuItem_Click");
            string copied = Clipboard.GetText();
            // The copied grid text separates cells with tabs.
            Assert.Contains("Kuznetsov\t10\t10", copied);
            Assert.Contains("Ivanov\t8\t8", copied);

            Click(season, "копироватьВФорумToolStripMenuItem_Click");
            string n = System.Environment.NewLine;
            // The forum text has a bold title and a table for drivers, then the same for teams;
            // column headers are centred and bold, rows keep grid order, and blocks are separated
            // by Environment.NewLine.
            Assert.Equal("[b]Кубок. Результаты Сезона. Личный зачет.[/b]" + n + n +
                "[table=100%][row][cell][center][b]Пилот[/b][/center][/cell][cell][center][b]Этап 1[/b][/center][/cell][cell][center][b]Итого[/b][/center][/cell][/row]" +
                "[row][cell]Kuznetsov[/cell][cell]10[/cell][cell]10[/cell][/row][row][cell]Ivanov[/cell][cell]8[/cell][cell]8[/cell][/row][/table]" + n +
                "[b]Кубок. Результаты Сезона. Командный зачет.[/b]" + n + n +
                "[table=100%][row][cell][center][b]Команда[/b][/center][/cell][cell][center][b]Этап 1[/b][/center][/cell][cell][center][b]Итого[/b][/center][/cell][/row]" +
                "[row][cell]Green[/cell][cell]10[/cell][cell]10[/cell][/row][row][cell]Red[/cell][cell]8[/cell][cell]8[/cell][/row][/table]",
                Clipboard.GetText());
        }

        [Fact]
        public void CloseSeasonThenExit()
        {
            Create("Кубок", "1");
            Load(Log("race2.xml"), "1");
            Click(season, "закрытьToolStripMenuItem_Click");
            Assert.Empty(Drivers);
            Assert.Empty(Teams);
            // Closing empties both grids, disables the menu items that need a season and drops the
            // season name from the title.
            Assert.False(Get<ToolStripMenuItem>(season, "загрузитьГранприToolStripMenuItem").Enabled);
            Assert.False(Get<ToolStripMenuItem>(season, "копироватьВФорумToolStripMenuItem").Enabled);
            Assert.Equal("rFP Сезон 1.02", season.Text);

            Click(season, "выходToolStripMenuItem_Click");
            // Exit disposes of the window.
            Assert.True(season.IsDisposed);
        }
    }
}
