/*
 * Drives MainForm end to end through its handlers: each test opens a fixture log, clicks a handler
 * and checks the report text, button states, graph curves or table rows that result. xUnit builds
 * a new instance per test, so every test starts from a fresh, shown form with no log loaded.
 * Controls and handlers are addressed by their member names as strings, so those strings must stay
 * in step with MainForm. Most expected values come from race.xml, and its numbers are traced in
 * the comments below.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace rFactorParcer.Tests
{
    public class MainFormTests : Ui
    {
        readonly MainForm form = new MainForm();

        public MainFormTests()
        {
            form.Show();
        }

        /// <summary>
        /// Opens a log the way a user does, pairing the open handler's click with the file dialog
        /// and the fixture path.
        /// </summary>
        void Open(string log)
        {
            Answering(() => Click(form, "OpenButton_Click"), FileName(() => Get<OpenFileDialog>(form, "OFD"), Log(log)));
        }

        string Report
        {
            get { return Get<RichTextBox>(form, "MainTextBox").Text; }
        }

        static double[][] Points(CurveItem curve)
        {
            return Enumerable.Range(0, curve.Points.Count).Select(i => new[] { curve.Points[i].X, curve.Points[i].Y }).ToArray();
        }

        [Fact]
        public void OpenRaceLog_ReportsSessionDriversAndLaps()
        {
            Open("race.xml");

            Assert.Equal(Log("race.xml"), Get<TextBox>(form, "FileNametextBox").Text);
            // Distance is laps times track length: 3 × 20832.5 m = 62497.5 m, shown as 62,4975 km.
            // Lap 02's three sectors, 408.1 + 419.3 + 412.4 s, sum to 1239.8 s, written as
            // 20`39,800.
            foreach (string line in new[] { "Имя сессии: Test Server", "Мод: F1 1988", "Трасса: Nordschleife",
                "Длина трассы: 20832.5 м.", "Износ резины: 2х", "Расход топлива: 1х", "Тип сессии: Race",
                "Дистанция: 3 кругов / 62,4975 км.", "Хронометраж сессии: 90 мин.",
                "Пилот: Ivanov", "Стартовая позиция: 2", "Финишная позиция: 1", "Команда: Red", "Номер болида: 1",
                "Пройдено кругов: 3", "02: 6`48,100 · 6`59,300 · 6`52,400 • 20`39,800 (топливо 0.6 - пит-стоп);",
                "01: Круг не зачтен  (топливо 0.9);", "Пилот: Smirnov" })
                Assert.Contains(line, Report);
            Assert.True(Get<Button>(form, "GraphButton").Enabled);
            Assert.True(Get<Button>(form, "Resultsbutton").Enabled);
        }

        [Fact]
        public void OpenQualifyingOrBrokenLog()
        {
            Open("qualify.xml");
            Assert.Contains("Тип сессии: Qualify", Report);
            Assert.Contains("Позиция: 1", Report);
            // A qualifying log drops the race-only lines and leaves the graph button off, while
            // the best-laps button stays on.
            Assert.DoesNotContain("Имя сессии", Report);
            Assert.DoesNotContain("Дистанция", Report);
            Assert.False(Get<Button>(form, "GraphButton").Enabled);
            Assert.True(Get<Button>(form, "fastlap_button").Enabled);

            // A broken file after a race log leaves nothing for the graph and table buttons.
            Open("race.xml");
            // The file parses as XML but lacks the log structure, and it must fail even though the
            // earlier race log had enabled every button.
            string broken = Path.GetTempFileName();
            File.WriteAllText(broken, "<notalog><a>1</a></notalog>");
            var shown = new List<string>();
            // ParceLog is called directly with the temp path, so no file dialog is involved.
            Answering(() => Call(form, "ParceLog", broken), Message(shown));
            Assert.Equal("Файл не найден или поврежден. Проверьте правильность формата загружаемого файла.", shown.Single());
            foreach (string button in new[] { "GraphButton", "Pos_Button", "Gap_button", "fastlap_button", "Resultsbutton" })
                Assert.False(Get<Button>(form, button).Enabled, button);
        }

        [Fact]
        public void SelectAllAndCopy_PutsReportOnClipboard()
        {
            Open("race.xml");
            Click(form, "Select_Allbutton_Click");
            Click(form, "CopyButton_Click");
            Assert.Equal(Report, Clipboard.GetText());
        }

        [Fact]
        public void LapTimeGraph_OneCurveADriver()
        {
            Open("race.xml");
            Click(form, "GraphButton_Click");

            CurveList curves = Opened<GraphForm>().graph.GraphPane.CurveList;
            Assert.Equal(new[] { "Ivanov", "Petrov", "Sidorov", "Smirnov" }, curves.Select(c => c.Label.Text));
            // X is the zero-based lap index and Y is the lap time in seconds, so 1239.8 at x = 1
            // is lap 02 from the report.
            Assert.Equal(new[] { new[] { 0, 1243.1 }, new[] { 1, 1239.8 }, new[] { 2, 1242.6 } }, Points(curves[0]));
            Assert.Equal(new[] { new[] { 0.0, 0 } }, Points(curves[2]));
        }

        [Fact]
        public void PositionsGraph_GridThenEachLap()
        {
            Open("race.xml");
            Click(form, "Pos_button_Click");

            CurveList curves = Opened<GraphForm>().graph.GraphPane.CurveList;
            // Ivanov's curve starts with grid slot 2 at x = 0 and then has one point per lap:
            // still 2 after lap 1, then first after laps 2 and 3.
            Assert.Equal(new[] { new[] { 0.0, 2 }, new[] { 1.0, 2 }, new[] { 2.0, 1 }, new[] { 3.0, 1 } }, Points(curves[0]));
            Assert.Equal(new[] { new[] { 0.0, 3 }, new[] { 1.0, 0 } }, Points(curves[2]));
        }

        [Fact]
        public void GapsGraph_GapToLeaderEachLap()
        {
            Open("race.xml");
            Click(form, "Gap_button_Click");

            CurveList curves = Opened<GraphForm>().graph.GraphPane.CurveList;
            // Gap to the leader at each lap, rounded to milliseconds: Ivanov trails by 2.1 s after
            // lap 1 and leads afterwards, and Petrov's final 4.75 s equals 1:02`10,250 minus
            // 1:02`05,500 from the results table.
            Assert.Equal(new[] { 2.1, 0, 0 }, Points(curves[0]).Select(p => System.Math.Round(p[1], 3)));
            Assert.Equal(new[] { 0, 2.1, 4.75 }, Points(curves[1]).Select(p => System.Math.Round(p[1], 3)));
            // Gap curves start at x = 1, the first completed lap, unlike the position curve, which
            // starts at the grid point 0.
            Assert.Equal(new[] { 1.0, 2, 3 }, Points(curves[1]).Select(p => p[0]));
        }

        [Fact]
        public void BestLaps_FastestFirstAndDriversWithoutTimeLeave()
        {
            Open("race.xml");
            Click(form, "fastlap_button_Click");

            // Each driver's best lap is listed with its sectors and fuel: Ivanov's 20`39,800
            // (1239.8 s) beats Petrov's 20`41,000 (1241.0 s). Sidorov and Smirnov have no timed
            // lap and get no row.
            Assert.Equal(new[] {
                new[] { "Ivanov", "6`48,100", "6`59,300", "6`52,400", "20`39,800", "0.6" },
                new[] { "Petrov", "6`49,000", "7`00,000", "6`52,000", "20`41,000", "0.9" } },
                Rows(Opened<TableResultsForm>().Main_dgv));

            // Laps under and over a minute rank by time.
            Open("race2.xml");
            Click(form, "fastlap_button_Click");
            Assert.Equal(new[] { "Kuznetsov", "Ivanov" }, Rows(Opened<TableResultsForm>().Main_dgv).Select(r => r[0]));
        }

        [Fact]
        public void BestLaps_NobodySetATime_Warns()
        {
            Open("qualify.xml");
            var shown = new List<string>();
            Answering(() => Click(form, "fastlap_button_Click"), Message(shown));
            // qualify.xml has no driver with a lap time, so the table would be empty and this
            // warning is shown instead.
            Assert.Equal("Ни один участник не показал время на круге. Таблица пуста.", shown.Single());
        }

        [Fact]
        public void RaceResults_PositionTimeOrDnfReasonAndPoints()
        {
            Open("race.xml");
            Click(form, "Resultsbutton_Click");

            // Finish time is the sum of the laps: 1243.1 + 1239.8 + 1242.6 = 3725.5 s =
            // 1:02`05,500. Retired drivers show their reason in that column. Points follow
            // finishing order as 10, 8 and 6, with 0 for fourth.
            Assert.Equal(new[] {
                new[] { "1", "Ivanov", "Red", "3", "1:02`05,500", "10" },
                new[] { "2", "Petrov", "Red", "3", "1:02`10,250", "8" },
                new[] { "3", "Sidorov", "Blue", "1", "Accident", "6" },
                new[] { "4", "Smirnov", "Blue", "0", "Engine", "0" } },
                Rows(Opened<TableResultsForm>().Main_dgv));
        }

        [Fact]
        public void SeasonButton_OpensSeasonWindow()
        {
            Click(form, "Season_button_Click");
            // The season window opens with its base title and no season name.
            Assert.Equal("rFP Сезон 1.02", Opened<SeasonForm>().Text);
        }
    }
}
