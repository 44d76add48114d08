using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using ZedGraph;

namespace rFactorParcer
{
	/// <summary>
	/// Main window. It holds the loaded log and opens the lap-time, position, gap, best-lap,
	/// results and season windows from it.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Codes stored in bSession. ParceLog first sets bSession to 0, then to one of these when
		/// the fourth table's name matches a known session name. Any other name leaves it at 0.
		/// </summary>
		const byte SESSION_PRACTICE = 1;
		const byte SESSION_QUALIFING = 2;
		const byte SESSION_RACE = 3;
		const byte SESSION_TEST = 4;
		const byte SESSION_WEEKEND = 5;
	
		/// <summary>
		/// Designer container; Dispose releases it together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds every table read from the current log. Handlers reach the tables by name
		/// ("RaceResults", "Driver", "Lap") and reach the session table by position as Tables[3].
		/// </summary>
		private System.Data.DataSet MainDataSet;
		private System.Windows.Forms.RichTextBox MainTextBox;
		private System.Windows.Forms.Button OpenButton;
		/// <summary>
		/// File picker used by OpenButton_Click. It is also opened when FileNametextBox gets focus,
		/// because that box's Enter event is wired to the same handler.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog OFD;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button CopyButton;
		private System.Windows.Forms.TextBox FileNametextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button Select_Allbutton;
		private System.Windows.Forms.Button GraphButton;
		private System.Windows.Forms.Button Pos_Button;
		private System.Windows.Forms.Button Gap_button;
		private System.Windows.Forms.Button Season_button;
		private System.Windows.Forms.Button fastlap_button;
		private System.Windows.Forms.Button Resultsbutton;
	
		/// <summary>
		/// True when RaceResults.Setting is "Multiplayer". Chart and table titles then use
		/// ServerName instead of TrackCourse.
		/// </summary>
		private bool bMultiplayer;
		/// <summary>
		/// One of the SESSION_ codes, or 0 for an unrecognised session. It decides the race-only
		/// report lines and which buttons ParceLog enables.
		/// </summary>
		private byte bSession;
			
		/// <summary>
		/// Only builds the controls. MainDataSet stays empty until a log is opened.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Standard WinForms disposal. Designer components are released only on an explicit
		/// dispose, not from the finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.MainDataSet = new System.Data.DataSet();
			this.MainTextBox = new System.Windows.Forms.RichTextBox();
			this.OpenButton = new System.Windows.Forms.Button();
			this.OFD = new System.Windows.Forms.OpenFileDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.CopyButton = new System.Windows.Forms.Button();
			this.FileNametextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Select_Allbutton = new System.Windows.Forms.Button();
			this.GraphButton = new System.Windows.Forms.Button();
			this.Pos_Button = new System.Windows.Forms.Button();
			this.Gap_button = new System.Windows.Forms.Button();
			this.Season_button = new System.Windows.Forms.Button();
			this.fastlap_button = new System.Windows.Forms.Button();
			this.Resultsbutton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.MainDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// MainDataSet
			// 
			this.MainDataSet.DataSetName = "NewDataSet";
			// 
			// MainTextBox
			// 
			resources.ApplyResources(this.MainTextBox, "MainTextBox");
			this.MainTextBox.BackColor = System.Drawing.SystemColors.HighlightText;
			this.MainTextBox.Name = "MainTextBox";
			this.MainTextBox.ReadOnly = true;
			// 
			// OpenButton
			// 
			resources.ApplyResources(this.OpenButton, "OpenButton");
			this.OpenButton.Name = "OpenButton";
			this.OpenButton.UseVisualStyleBackColor = true;
			this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// CopyButton
			// 
			resources.ApplyResources(this.CopyButton, "CopyButton");
			this.CopyButton.Name = "CopyButton";
			this.CopyButton.UseVisualStyleBackColor = true;
			this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
			// 
			// FileNametextBox
			// 
			resources.ApplyResources(this.FileNametextBox, "FileNametextBox");
			this.FileNametextBox.Name = "FileNametextBox";
			this.FileNametextBox.Enter += new System.EventHandler(this.OpenButton_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// Select_Allbutton
			// 
			resources.ApplyResources(this.Select_Allbutton, "Select_Allbutton");
			this.Select_Allbutton.Name = "Select_Allbutton";
			this.Select_Allbutton.UseVisualStyleBackColor = true;
			this.Select_Allbutton.Click += new System.EventHandler(this.Select_Allbutton_Click);
			// 
			// GraphButton
			// 
			resources.ApplyResources(this.GraphButton, "GraphButton");
			this.GraphButton.Name = "GraphButton";
			this.GraphButton.UseVisualStyleBackColor = true;
			this.GraphButton.Click += new System.EventHandler(this.GraphButton_Click);
			// 
			// Pos_Button
			// 
			resources.ApplyResources(this.Pos_Button, "Pos_Button");
			this.Pos_Button.Name = "Pos_Button";
			this.Pos_Button.UseVisualStyleBackColor = true;
			this.Pos_Button.Click += new System.EventHandler(this.Pos_button_Click);
			// 
			// Gap_button
			// 
			resources.ApplyResources(this.Gap_button, "Gap_button");
			this.Gap_button.Name = "Gap_button";
			this.Gap_button.UseVisualStyleBackColor = true;
			this.Gap_button.Click += new System.EventHandler(this.Gap_button_Click);
			// 
			// Season_button
			// 
			resources.ApplyResources(this.Season_button, "Season_button");
			this.Season_button.Name = "Season_button";
			this.Season_button.UseVisualStyleBackColor = true;
			this.Season_button.Click += new System.EventHandler(this.Season_button_Click);
			// 
			// fastlap_button
			// 
			resources.ApplyResources(this.fastlap_button, "fastlap_button");
			this.fastlap_button.Name = "fastlap_button";
			this.fastlap_button.UseVisualStyleBackColor = true;
			this.fastlap_button.Click += new System.EventHandler(this.fastlap_button_Click);
			// 
			// Resultsbutton
			// 
			resources.ApplyResources(this.Resultsbutton, "Resultsbutton");
			this.Resultsbutton.Name = "Resultsbutton";
			this.Resultsbutton.UseVisualStyleBackColor = true;
			this.Resultsbutton.Click += new System.EventHandler(this.Resultsbutton_Click);
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Resultsbutton);
			this.Controls.Add(this.fastlap_button);
			this.Controls.Add(this.Season_button);
			this.Controls.Add(this.Gap_button);
			this.Controls.Add(this.Pos_Button);
			this.Controls.Add(this.GraphButton);
			this.Controls.Add(this.Select_Allbutton);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.FileNametextBox);
			this.Controls.Add(this.CopyButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.OpenButton);
			this.Controls.Add(this.MainTextBox);
			this.Name = "MainForm";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.MainDataSet)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Raised by the Open button and also when FileNametextBox gets focus. The dialog's result
		/// is not checked; an empty FileName is what marks a cancel.
		/// </summary>
		private void OpenButton_Click(object sender, System.EventArgs e)
		{
			// Clearing the name first means a cancelled dialog leaves it empty, so the old file is
			// not parsed again.
			OFD.FileName="";
			// Only .xml files are offered; the filter label is Russian for log files.
			OFD.Filter="Файлы логов rFactor|*.xml";
			OFD.ShowDialog();

			// Parse only when the user actually picked a file.
			if (OFD.FileName!= "")
			{								
				ParceLog(OFD.FileName);
			}

		}

		/// <summary>
		/// Replaces MainDataSet with the chosen file and rebuilds the whole report text. A progress
		/// window stays up while the lap lines are written. Any exception outside the inner try
		/// blocks lands in the outer catch. That catch disables the data-driven buttons, because
		/// the previous log has already been dropped.
		/// </summary>
		private void ParceLog(string sFilePath)
		{
			// Progress window. Its Readylabel and PB are updated from inside the lap loop.
			WaitForm WF = new rFactorParcer.WaitForm();
			
			try
			{
				// Clear removes the rows and Reset removes the tables and their schema. ReadXml
				// then infers a fresh schema, and no tables from the previous log remain.
				this.MainDataSet.Clear();
				this.MainDataSet.Reset();
                int b, i, j, k;


				// Считываем XML файл в dataset.
				this.MainDataSet.ReadXml(sFilePath);
			
				// Status text is set before the window is shown, so the first paint already shows
				// it.
				WF.Readylabel.Text = "Файл обрабатывается...";	

				// The path box is filled only after ReadXml succeeds.
				this.FileNametextBox.Text = sFilePath;
			
				// Update forces an immediate repaint. All the work below runs on the UI thread
				// without pumping messages, so the window would not paint otherwise.
				WF.Show();
				WF.Update();

				//Узнаем тип сессии
				bSession = 0;
				// The report is rebuilt from scratch for each file.
				this.MainTextBox.Clear();
				// The session is identified by the name of the fourth table in the inferred
				// schema. Names other than Race, Practice1, Qualify and TestDay leave bSession at
				// 0.
				if(MainDataSet.Tables[3].TableName.ToString()=="Race")
				{
					bSession = SESSION_RACE;
				}
				else
					if(MainDataSet.Tables[3].TableName.ToString()=="Practice1")
				{
					bSession = SESSION_PRACTICE;
				}
				else
					if(MainDataSet.Tables[3].TableName.ToString()=="Qualify")
				{
					bSession = SESSION_QUALIFING;
				}
				else
					if(MainDataSet.Tables[3].TableName.ToString()=="TestDay")
				{
					bSession = SESSION_TEST;
				}

				//Узнаем тип сессии: оффлайн или онлайн
				if(MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["Setting"].Ordinal].ToString()== "Multiplayer")
				{
					// Only an online log prints the server name, and bMultiplayer later switches
					// chart titles to it.
					bMultiplayer = true;
					this.MainTextBox.Text += "Имя сессии: " + MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["ServerName"].Ordinal].ToString() ;
					this.MainTextBox.Text += Environment.NewLine;
				}
				else
				{
					bMultiplayer = false;
				}
				
				// Row 0 of RaceResults holds the event-wide fields. Each column is looked up by
				// name, so a log missing one of them throws and ends in the outer catch.
				this.MainTextBox.Text += "Время старта этапа: " + MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["TimeString"].Ordinal].ToString() ;
				this.MainTextBox.Text += Environment.NewLine;
				this.MainTextBox.Text += "Мод: " + MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["Mod"].Ordinal].ToString() ;
	
				//Узнаем трассу
				this.MainTextBox.Text += Environment.NewLine;
				this.MainTextBox.Text += Environment.NewLine;
				this.MainTextBox.Text += "Трасса: " + MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["TrackCourse"].Ordinal].ToString() ;
				this.MainTextBox.Text += Environment.NewLine;
				// TrackLength is printed as stored and labelled in metres.
				this.MainTextBox.Text += "Длина трассы: " + MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["TrackLength"].Ordinal].ToString() +" м.";
				this.MainTextBox.Text += Environment.NewLine;			
			
				//Узнаем износ резины и расход топлива
				this.MainTextBox.Text += "Износ резины: " + MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["TireMult"].Ordinal].ToString()+"х" ;
				this.MainTextBox.Text += Environment.NewLine;
				this.MainTextBox.Text += "Расход топлива: " + MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["FuelMult"].Ordinal].ToString()+"х" ;
		
				//Узнаем тип сессии
				this.MainTextBox.Text += Environment.NewLine;
				this.MainTextBox.Text += Environment.NewLine;
				// The session type is shown by its raw table name.
				this.MainTextBox.Text += "Тип сессии: " + MainDataSet.Tables[3].TableName.ToString();
				this.MainTextBox.Text += Environment.NewLine;

				// Session start time is read from the first row of the session table.
				this.MainTextBox.Text += "Время старта сессии: " + MainDataSet.Tables[3].Rows[0].ItemArray[MainDataSet.Tables[3].Columns["TimeString"].Ordinal].ToString();

				//Для заездов - покажем дистанцию
				if(bSession == SESSION_RACE)
				{
					this.MainTextBox.Text += Environment.NewLine;
					// Distance in km is TrackLength ('.' turned into ',') times RaceLaps parsed as
					// Int16, divided by 1000. For example, 4500.5 m × 20 laps / 1000 = 90.01 km.
					this.MainTextBox.Text += "Дистанция: "
						+ MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["RaceLaps"].Ordinal].ToString()
						+ " кругов / " + Convert.ToString(System.Convert.ToDouble(MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["TrackLength"].Ordinal].ToString().Replace(".",",")) * System.Convert.ToInt16(MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["RaceLaps"].Ordinal].ToString()) / 1000)
						+ " км.";
				}
	
				//Для заездов и квалификации - длительность сессии 
				if(bSession != SESSION_TEST)
				{
					this.MainTextBox.Text += Environment.NewLine;
					// Session duration is taken from the session table's fourth field by position,
					// not by name. It is printed for every session except a test day, including an
					// unrecognised one (bSession 0).
					this.MainTextBox.Text += "Хронометраж сессии: " + MainDataSet.Tables[3].Rows[0].ItemArray[3].ToString() + " мин.";
				}
				
		
			
				//Узнаем выступавших пилотов
				this.MainTextBox.Text += Environment.NewLine;
				this.MainTextBox.Text += Environment.NewLine;
				// Separator between the session header and the per-driver blocks.
				this.MainTextBox.Text += "-------";
			
				//Перебираем пилотов
				b = 0;
				// b counts the lap lines printed across all drivers; the progress bar uses it as a
				// share of the whole Lap table.
				for(i=0;i < MainDataSet.Tables["Driver"].Rows.Count;i++)
				{
					this.MainTextBox.Text += Environment.NewLine;
					this.MainTextBox.Text += Environment.NewLine;
					//Пилот
					this.MainTextBox.Text += "Пилот: "+MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Name"].Ordinal].ToString();
				    
					//Стартовая позиция(если заезд) и Финишная позиция(если заезд)
					if(bSession == SESSION_RACE)
					{
						this.MainTextBox.Text += Environment.NewLine;
						// Race only: the grid slot followed by the finishing place.
						this.MainTextBox.Text += "Стартовая позиция: " + MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["GridPos"].Ordinal].ToString();
						this.MainTextBox.Text += Environment.NewLine;
						this.MainTextBox.Text += "Финишная позиция: " + MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Position"].Ordinal].ToString();
					}
					else
					{
						this.MainTextBox.Text += Environment.NewLine;
						// Other sessions show the classification position alone.
						this.MainTextBox.Text += "Позиция: " + MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Position"].Ordinal].ToString();
					}
					
					//Команда
					this.MainTextBox.Text += Environment.NewLine;
					this.MainTextBox.Text += "Команда: "+MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["TeamName"].Ordinal].ToString();
				    
					//Номер болида
					this.MainTextBox.Text += Environment.NewLine;
					// Car number is printed as stored.
					this.MainTextBox.Text += "Номер болида: "+MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["CarNumber"].Ordinal].ToString();
				
					//Количество кругов
					this.MainTextBox.Text += Environment.NewLine;
					// A missing or non-numeric Laps value sets j to 0, so that driver's lap list
					// is skipped rather than stopping the report.
					try
					{						
						this.MainTextBox.Text += "Пройдено кругов: "
							+ MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Laps"].Ordinal].ToString();					
						// Lap count is parsed as Int16; only a count above 0 prints the lap list.
						j=Convert.ToInt16(MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Laps"].Ordinal].ToString());
					}
					catch
					{
						j = 0;
					}

					//Обработка кругов
					if(j>0)
					{
						// Heading for the per-lap lines of this driver.
						this.MainTextBox.Text += Environment.NewLine;
						this.MainTextBox.Text += "Времена по секторам и кругам:";
						this.MainTextBox.Text += Environment.NewLine;
						
						//Перебираем круги
						try
						{
							// The whole Lap table is scanned once per driver, so the work grows
							// with drivers × laps. Laps print in table order.
							for(k=0; k < MainDataSet.Tables["Lap"].Rows.Count;k++)
							{
								// Join rule: a driver with LapRankIncludingDiscos 3 owns the lap
								// rows whose Driver_Id is 2.
								if(System.Convert.ToInt32(MainDataSet.Tables["Lap"].Rows[k].ItemArray[MainDataSet.Tables["Lap"].Columns["Driver_Id"].Ordinal].ToString())==System.Convert.ToInt32(MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["LapRankIncludingDiscos"].Ordinal].ToString()) - 1) 
								{								
									//Номер круга
									if(System.Convert.ToInt32(MainDataSet.Tables["Lap"].Rows[k].ItemArray[MainDataSet.Tables["Lap"].Columns["num"].Ordinal].ToString())<10)
									{
										// Lap numbers below 10 get a leading zero so the columns
										// line up, e.g. 7 becomes "07: ".
										this.MainTextBox.Text +="0"+ MainDataSet.Tables["Lap"].Rows[k].ItemArray[MainDataSet.Tables["Lap"].Columns["num"].Ordinal].ToString()+": ";
									}
									else
									{
										this.MainTextBox.Text += MainDataSet.Tables["Lap"].Rows[k].ItemArray[MainDataSet.Tables["Lap"].Columns["num"].Ordinal].ToString()+": ";
									}
									//Время круга
									if(MainDataSet.Tables["Lap"].Rows[k].ItemArray[MainDataSet.Tables["Lap"].Columns["Lap_Text"].Ordinal].ToString() != "--.----")
									{
										// "--.----" marks a lap with no valid time. Otherwise the
										// three sectors and the lap time are formatted through
										// ConvertToRaceTime(string).
										this.MainTextBox.Text += this.ConvertToRaceTime(MainDataSet.Tables["Lap"].Rows[k].ItemArray[MainDataSet.Tables["Lap"].Columns["s1"].Ordinal].ToString()) + " · ";
										this.MainTextBox.Text += this.ConvertToRaceTime(MainDataSet.Tables["Lap"].Rows[k].ItemArray[MainDataSet.Tables["Lap"].Columns["s2"].Ordinal].ToString()) + " · ";
										this.MainTextBox.Text += this.ConvertToRaceTime(MainDataSet.Tables["Lap"].Rows[k].ItemArray[MainDataSet.Tables["Lap"].Columns["s3"].Ordinal].ToString()) + " • ";
										this.MainTextBox.Text += this.ConvertToRaceTime(MainDataSet.Tables["Lap"].Rows[k].ItemArray[MainDataSet.Tables["Lap"].Columns["Lap_Text"].Ordinal].ToString());
									}
									else
									{
										// Text for an invalid lap: the lap was not counted.
										this.MainTextBox.Text += "Круг не зачтен ";
									}
									//Кол-во топлива
									this.MainTextBox.Text += " (топливо ";
									// Fuel is appended raw, without unit conversion.
									this.MainTextBox.Text += MainDataSet.Tables["Lap"].Rows[k].ItemArray[MainDataSet.Tables["Lap"].Columns["fuel"].Ordinal].ToString();
									//Заезд - Был ли пит-стоп на этом круге
									if (bSession == SESSION_RACE)
									{
										// In races a pit value of "1" flags a pit stop on that
										// lap.
										if(MainDataSet.Tables["Lap"].Rows[k].ItemArray[MainDataSet.Tables["Lap"].Columns["pit"].Ordinal].ToString() == "1")
										{
											this.MainTextBox.Text += " - пит-стоп";
										}
									}
									this.MainTextBox.Text += ");";
									this.MainTextBox.Text += Environment.NewLine;
									// Counts only the lines actually printed for this driver.
									b=b+1;
								}
								// Integer percentage of b over all lap rows, refreshed on every
								// row scanned. For example, 37 of 150 gives 24%. It stays within
								// 0–100 as long as each lap row belongs to only one driver.
								WF.Readylabel.Text = "Выполнено: " + b*100 / MainDataSet.Tables["Lap"].Rows.Count + "%";
								WF.PB.Value = b*100 / MainDataSet.Tables["Lap"].Rows.Count;
								WF.Update();
								// Repaints the main window too, so the growing report stays
								// visible during the loop.
								this.Update();
							}
						}
						catch
						{
							// Any failure inside one driver's lap list is caught here. It appends
							// a notice and the loop moves on to the next driver.
							this.MainTextBox.Text += "Невозможно обработать данные.";
							this.MainTextBox.Text += Environment.NewLine;
						}
					}    
				}
			// Success path: the progress window is closed and released before the buttons change.
			WF.Close();
			WF.Dispose();
			
			//Кнопки Граф и Позиции сделать активными только если сессия - заезд
			if(bSession == SESSION_RACE)
			{
				// Lap-time, position, gap and results views exist only for races.
				this.GraphButton.Enabled = true;
				this.Pos_Button.Enabled = true;
				this.Gap_button.Enabled = true;
				this.Resultsbutton.Enabled = true;
			}
			else
			{
				this.GraphButton.Enabled = false;
				this.Pos_Button.Enabled = false;
				this.Gap_button.Enabled = false;	
				this.Resultsbutton.Enabled = false;
			}
			// Best laps work for any session that parsed.
			this.fastlap_button.Enabled = true;
			}
			catch
			{
				//Данные прежнего лога уже сброшены - кнопки граф и таблиц недоступны
				this.GraphButton.Enabled = false;
				this.Pos_Button.Enabled = false;
				this.Gap_button.Enabled = false;
				this.Resultsbutton.Enabled = false;
				this.fastlap_button.Enabled = false;
				// Reached for an unreadable file and for any missing table, row or column outside
				// the inner try blocks.
				MessageBox.Show("Файл не найден или поврежден. Проверьте правильность формата загружаемого файла." ,"Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}			
			finally
			{
				// Runs on both paths, so the progress window also closes when the catch handled an
				// error.
				WF.Close();
			}
		}

		private void CopyButton_Click(object sender, System.EventArgs e)
		{
			// Copies only the current selection. Select All first copies the whole report.
			this.MainTextBox.Copy();
		}

		private void Select_Allbutton_Click(object sender, System.EventArgs e)
		{
			this.MainTextBox.SelectAll();
		}

		/// <summary>
		/// Lap-time chart with one curve per driver. X is the driver's own lap counter from 0 in
		/// Lap table order, and Y is the lap time in seconds. Invalid laps are plotted at 0.
		/// </summary>
		private void GraphButton_Click(object sender, System.EventArgs e)
		{
			GraphForm TempGraph = new GraphForm();
			
			//Title
			TempGraph.graph.GraphPane.XAxis.Title.Text="Круг";
			// Axis titles are in Russian: lap number and pace in seconds.
			TempGraph.graph.GraphPane.YAxis.Title.Text="Темп (сек.)";

			if(bMultiplayer)
			{
				// The chart title names the server online and the track offline.
				TempGraph.graph.GraphPane.Title.Text = MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["ServerName"].Ordinal].ToString() + ": Время на круге по ходу дистанции";
			}
			else
			{
				TempGraph.graph.GraphPane.Title.Text = MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["TrackCourse"].Ordinal].ToString() + ": Время на круге по ходу дистанции";
			}
			
			//Форма графика (Из:TempGraph)
			TempGraph.Text = "Время на круге (" +  MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[8].ToString() + " - " + MainDataSet.Tables[3].Rows[0].ItemArray[1].ToString() + ")" ;

			//Маркеры
			TempGraph.graph.GraphPane.XAxis.MajorGrid.IsVisible = true;
			// Gray major grids on both axes.
			TempGraph.graph.GraphPane.YAxis.MajorGrid.IsVisible = true;
			TempGraph.graph.GraphPane.XAxis.MajorGrid.Color = Color.Gray;
			TempGraph.graph.GraphPane.YAxis.MajorGrid.Color = Color.Gray;
			
			//Делаем цветной график для    К А Ж Д О Г О    п и л о т а  
			LineItem[] LIgraph= new LineItem[MainDataSet.Tables["Driver"].Rows.Count];
			
			// Seeded from the current millisecond, so curve colours change from one opening to the
			// next. Next(0,255) gives components 0–254.
			System.Random rnd = new System.Random(DateTime.Now.Millisecond);
			
			for(int i=0;i < MainDataSet.Tables["Driver"].Rows.Count;i++)
			{
				// ti is the driver's own lap counter, not the lap's num field.
				int ti=0;
				PointPairList list = new PointPairList();
				for(int j=0; j < MainDataSet.Tables["Lap"].Rows.Count;j++)
				{
					// Same Driver_Id = LapRankIncludingDiscos − 1 join as the text report.
					if(System.Convert.ToInt32(MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["Driver_Id"].Ordinal].ToString())==System.Convert.ToInt32(MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["LapRankIncludingDiscos"].Ordinal].ToString()) - 1) 
					{								
						if(MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["Lap_Text"].Ordinal].ToString() != "--.----")
						{
							string buffer;
							buffer = MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["Lap_Text"].Ordinal].ToString();
							buffer = buffer.Replace(".",",");
							// Lap_Text is parsed after swapping '.' for ','. For example, "92.415"
							// is plotted as 92.415 at the current ti.
							list.Add(ti,Convert.ToDouble(buffer));						
						}
						else
						{
							// Invalid laps keep their X slot with value 0, so later laps are not
							// shifted left.
							list.Add(ti,0);
						}
						ti++;	
					}
				}			

				// The driver name becomes the legend label. The curve gets a random colour and
				// default markers filled white.
				LIgraph[i] = TempGraph.graph.GraphPane.AddCurve( MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Name"].Ordinal].ToString(),list, Color.FromArgb(rnd.Next(0,255),rnd.Next(0,255),rnd.Next(0,255)), SymbolType.Default);	
				LIgraph[i].Symbol.Fill = new Fill(Color.White);
				LIgraph[i].Line.Width = 2.0F;
			}
			
			//Цвет и рисунок графика
			TempGraph.graph.GraphPane.Chart.Fill = new Fill( Color.White, Color.LightGreen, 45.0F );
			// Diagonal gradient backgrounds for the plot area and the pane.
			TempGraph.graph.GraphPane.Fill = new Fill( Color.White, Color.FromArgb(220, 220, 255), 45.0F );

			// Recomputes axis ranges from the curves. It must follow the last AddCurve so every
			// point is inside the scales.
			TempGraph.graph.AxisChange();
			TempGraph.Show();
		}

		/// <summary>
		/// Position chart. Each driver starts at (0, GridPos), then gets one point per own lap at X
		/// = 1, 2, … with Y taken from the lap's p field. Invalid laps are plotted at 0.
		/// </summary>
		private void Pos_button_Click(object sender, System.EventArgs e)
		{
			GraphForm TempGraph = new GraphForm();
			
			//Title
			TempGraph.graph.GraphPane.XAxis.Title.Text="Круг";
			// Y axis shows race positions.
			TempGraph.graph.GraphPane.YAxis.Title.Text="Позиции";
			
			if(bMultiplayer)
			{
				TempGraph.graph.GraphPane.Title.Text = MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["ServerName"].Ordinal].ToString() + ": Позиции по ходу дистанции";
			}
			else
			{
				TempGraph.graph.GraphPane.Title.Text = MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["TrackCourse"].Ordinal].ToString() + ": Позиции по ходу дистанции";
			}

			//Форма графика (Из:TempGraph)
			TempGraph.Text = "Позиции (" +  MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[8].ToString() + " - " + MainDataSet.Tables[3].Rows[0].ItemArray[1].ToString() + ")" ;
	
			//Маркеры
			TempGraph.graph.GraphPane.XAxis.MajorGrid.IsVisible = true;
			TempGraph.graph.GraphPane.YAxis.MajorGrid.IsVisible = true;
			TempGraph.graph.GraphPane.XAxis.MajorGrid.Color = Color.Gray;
			TempGraph.graph.GraphPane.YAxis.MajorGrid.Color = Color.Gray;
		
			//Делаем цветной график для    К А Ж Д О Г О    п и л о т а  
			LineItem[] LIgraph = new LineItem[MainDataSet.Tables["Driver"].Rows.Count];
			
			// Random colours, as in the lap-time chart.
			System.Random rnd = new System.Random(DateTime.Now.Millisecond);
			
			for(int i=0;i < MainDataSet.Tables["Driver"].Rows.Count;i++)
			{
				int ti=1;
				PointPairList list = new PointPairList();
				// Grid position parsed as Int16 is the X = 0 starting point.
				list.Add(0,System.Convert.ToInt16(MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["GridPos"].Ordinal].ToString()));
				for(int j=0; j < MainDataSet.Tables["Lap"].Rows.Count;j++)
				{
					if(System.Convert.ToInt32(MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["Driver_Id"].Ordinal].ToString())==System.Convert.ToInt32(MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["LapRankIncludingDiscos"].Ordinal].ToString()) - 1) 
					{								
						// The invalid-lap test reads Lap column 8 by position, so it depends on
						// the inferred column order of the Lap table.
						if(MainDataSet.Tables["Lap"].Rows[j].ItemArray[8].ToString() != "--.----")
						{
							// Position after this lap, from field p.
							list.Add(ti,System.Convert.ToDouble(MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["p"].Ordinal].ToString()));
						}
						else
						{
							list.Add(ti,0);
						}
						ti++;
					}
				}			
								
				// One curve per driver, labelled with the driver's name.
				LIgraph[i] = TempGraph.graph.GraphPane.AddCurve( MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Name"].Ordinal].ToString(),list, Color.FromArgb(rnd.Next(0,255),rnd.Next(0,255),rnd.Next(0,255)), SymbolType.Default);
				LIgraph[i].Line.Width = 2.0F;
				LIgraph[i].Symbol.Fill = new Fill(Color.White);
			}
			
			//Цвет и рисунок графика
			TempGraph.graph.GraphPane.Chart.Fill = new Fill( Color.White, Color.LightGreen, 45.0F );
			TempGraph.graph.GraphPane.Fill = new Fill( Color.White, Color.FromArgb(220, 220, 255), 45.0F );

			// Scales are recomputed after all curves are added.
			TempGraph.graph.AxisChange();
			TempGraph.Show();
		}

		/// <summary>
		/// Gap chart. For each lap number it stores the leading elapsed time in leaders[num]. It
		/// then plots each driver's et − leaders[num] against num, keeping only non-negative gaps.
		/// For example, leader 500.2 s and driver 503.7 s on lap 5 give the point (5, 3.5).
		/// </summary>
		private void Gap_button_Click(object sender, System.EventArgs e)
		{
			GraphForm TempGraph = new GraphForm();
			//Форма графика (Из:TempGraph)
			TempGraph.Text = "Отрывы (" +  MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[8].ToString() + " - " + MainDataSet.Tables[3].Rows[0].ItemArray[1].ToString() + ")" ;
			
			//Title
			TempGraph.graph.GraphPane.XAxis.Title.Text="Круг";
			// Y axis shows the gap in seconds.
			TempGraph.graph.GraphPane.YAxis.Title.Text="Отрыв (сек.)";
			
			if(bMultiplayer)
			{
				TempGraph.graph.GraphPane.Title.Text = MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["ServerName"].Ordinal].ToString() + ": Отрывы по ходу дистанции";
			}
			else
			{
				TempGraph.graph.GraphPane.Title.Text = MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["TrackCourse"].Ordinal].ToString() + ": Отрывы по ходу дистанции";
			}
			
			
			//Маркеры
			TempGraph.graph.GraphPane.XAxis.MajorGrid.IsVisible = true;
			// Grids as in the other charts.
			TempGraph.graph.GraphPane.YAxis.MajorGrid.IsVisible = true;
			TempGraph.graph.GraphPane.XAxis.MajorGrid.Color = Color.Gray;
			TempGraph.graph.GraphPane.YAxis.MajorGrid.Color = Color.Gray;
			
			//Делаем цветной график для    К А Ж Д О Г О    п и л о т а  
			LineItem[] LIgraph = new LineItem[MainDataSet.Tables["Driver"].Rows.Count];
			//Запомним лидеров :)
			double[] leaders = new double[System.Convert.ToInt16( MainDataSet.Tables[3].Rows[0].ItemArray[2].ToString())+1];
			
			// The leader time for a lap comes from the row whose second field equals 1. Its et is
			// stored at index num, so every num must be below leaders.Length.
			for(int i=0; i < MainDataSet.Tables["Lap"].Rows.Count;i++)
			{
				if( System.Convert.ToInt16(MainDataSet.Tables["Lap"].Rows[i].ItemArray[1].ToString())==1)
				{
					string buffer;
					buffer = MainDataSet.Tables["Lap"].Rows[i].ItemArray[MainDataSet.Tables["Lap"].Columns["et"].Ordinal].ToString();
					buffer = buffer.Replace(".",",");
					leaders[System.Convert.ToInt16(MainDataSet.Tables["Lap"].Rows[i].ItemArray[MainDataSet.Tables["Lap"].Columns["num"].Ordinal].ToString())]= System.Convert.ToDouble(buffer);
				}                   	
			}
			// Laps with no leader time stored (value 0) are filled from a row whose p is "2" and
			// whose first field equals that lap index.
			for(int i=0; i < leaders.Length;i++)
			{
				if(leaders[i]==0)
				{
					for(int i2=0; i2 < MainDataSet.Tables["Lap"].Rows.Count;i2++)
					{
						// If several such rows match, the last one in table order wins.
						if(MainDataSet.Tables["Lap"].Rows[i2].ItemArray[MainDataSet.Tables["Lap"].Columns["p"].Ordinal].ToString() =="2" && System.Convert.ToInt16(MainDataSet.Tables["Lap"].Rows[i2].ItemArray[0].ToString())==i )
						{
							string buffer;
							buffer = MainDataSet.Tables["Lap"].Rows[i2].ItemArray[MainDataSet.Tables["Lap"].Columns["et"].Ordinal].ToString();
							buffer = buffer.Replace(".",",");
							leaders[i]= System.Convert.ToDouble(buffer);
						}
					}
				}
			}
			
			// Random colours, as in the other charts.
			System.Random rnd = new System.Random(DateTime.Now.Millisecond);
			
			for(int i=0;i < MainDataSet.Tables["Driver"].Rows.Count;i++)
			{
				PointPairList list = new PointPairList();
				for(int i2=0; i2 < MainDataSet.Tables["Lap"].Rows.Count;i2++)
				{
					// Same driver-to-lap join as elsewhere.
					if(System.Convert.ToInt32(MainDataSet.Tables["Lap"].Rows[i2].ItemArray[MainDataSet.Tables["Lap"].Columns["Driver_Id"].Ordinal].ToString())==System.Convert.ToInt32(MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["LapRankIncludingDiscos"].Ordinal].ToString()) - 1) 
					{								
						string buffer;
						buffer = MainDataSet.Tables["Lap"].Rows[i2].ItemArray[MainDataSet.Tables["Lap"].Columns["et"].Ordinal].ToString();
						buffer = buffer.Replace(".",",");
						// Points with a negative gap are skipped, so a lap where the driver is
						// ahead of the stored time leaves a hole in the curve.
						if ( System.Convert.ToDouble(buffer) - leaders[System.Convert.ToInt32(MainDataSet.Tables["Lap"].Rows[i2].ItemArray[MainDataSet.Tables["Lap"].Columns["num"].Ordinal].ToString())]>=0 )
						{
							list.Add(System.Convert.ToInt32(MainDataSet.Tables["Lap"].Rows[i2].ItemArray[MainDataSet.Tables["Lap"].Columns["num"].Ordinal].ToString()), 
								System.Convert.ToDouble(buffer) - leaders[System.Convert.ToInt32(MainDataSet.Tables["Lap"].Rows[i2].ItemArray[MainDataSet.Tables["Lap"].Columns["num"].Ordinal].ToString())]
								);
						}
					}
				}			
								
				LIgraph[i] = TempGraph.graph.GraphPane.AddCurve( MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Name"].Ordinal].ToString(),list, Color.FromArgb(rnd.Next(0,255),rnd.Next(0,255),rnd.Next(0,255)), SymbolType.Default);
				LIgraph[i].Line.Width = 2.0F;
				LIgraph[i].Symbol.Fill = new Fill(Color.White);
			}
			
			//Цвет и рисунок графика
			TempGraph.graph.GraphPane.Chart.Fill = new Fill( Color.White, Color.LightGreen, 45.0F );
			TempGraph.graph.GraphPane.Fill = new Fill( Color.White, Color.FromArgb(220, 220, 255), 45.0F );

			// Scales are recomputed from the finished curves before the window opens.
			TempGraph.graph.AxisChange();
			
			TempGraph.Show();
		}

		/// <summary>
		/// Best-lap table. For each driver it keeps the fastest valid lap with its sectors and
		/// fuel. Drivers without a valid lap are dropped, and rows are sorted by a hidden numeric
		/// seconds column. Any exception while building or binding the table shows a warning
		/// instead.
		/// </summary>
		private void fastlap_button_Click(object sender, System.EventArgs e)
		{
			rFactorParcer.TableResultsForm TableResult = new rFactorParcer.TableResultsForm();
			// The grid is for viewing only.
			TableResult.Main_dgv.ReadOnly=true;
			if(bMultiplayer)
			{
				// The window title names the server online and the track offline.
				TableResult.Text = "Лучшие круги (" +  MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["ServerName"].Ordinal].ToString() + " - " + MainDataSet.Tables[3].Rows[0].ItemArray[1].ToString() + ")" ;
			}
			else
			{
				TableResult.Text = "Лучшие круги (" +  MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["TrackCourse"].Ordinal].ToString() + " - " + MainDataSet.Tables[3].Rows[0].ItemArray[1].ToString() + ")" ;
			}
			
			System.Data.DataTable table_temp = new DataTable();
			
			System.Data.DataColumn column1 = new DataColumn();
			column1.DataType = System.Type.GetType("System.String");
			column1.ColumnName = "Пилот";
			table_temp.Columns.Add(column1);

			column1 = new System.Data.DataColumn();
			column1.DataType = System.Type.GetType("System.String");
			column1.ColumnName = "Сектор 1";
			// Sector, time and fuel columns are strings holding formatted text; "0.000" fills them
			// until a lap is found.
			column1.DefaultValue = "0.000";
			table_temp.Columns.Add(column1);

			column1 = new System.Data.DataColumn();
			column1.DataType = System.Type.GetType("System.String");
			column1.ColumnName = "Сектор 2";
			column1.DefaultValue = "0.000";
			table_temp.Columns.Add(column1);
			
			column1 = new System.Data.DataColumn();
			column1.DataType = System.Type.GetType("System.String");
			column1.ColumnName = "Сектор 3";
			column1.DefaultValue = "0.000";
			table_temp.Columns.Add(column1);

			column1 = new System.Data.DataColumn();
			column1.DataType = System.Type.GetType("System.String");
			column1.ColumnName = "Время";
			column1.DefaultValue = "0.000";
			table_temp.Columns.Add(column1);

			column1 = new System.Data.DataColumn();
			column1.DataType = System.Type.GetType("System.String");
			column1.ColumnName = "Топливо";
			column1.DefaultValue = "0.000";
			table_temp.Columns.Add(column1);

			//Время круга в секундах (скрыто) - по нему сортируется таблица
			column1 = new System.Data.DataColumn();
			// The only numeric column. It holds the lap time in seconds so sorting is by value,
			// not by text.
			column1.DataType = System.Type.GetType("System.Double");
			column1.ColumnName = "Секунды";
			table_temp.Columns.Add(column1);
			
			try
			{
				for(int i=0; i < MainDataSet.Tables["Driver"].Rows.Count;i++)
				{
					//Добавим строку (Пилот и лучшее время)
					DataRow NewRow = table_temp.NewRow();
					// The driver name is taken from the Driver table's first field by position.
					NewRow["Пилот"] = MainDataSet.Tables["Driver"].Rows[i].ItemArray[0].ToString();
					// In this string column 0 is stored as "0", which marks "no valid lap seen
					// yet".
					NewRow["Время"] = 0;
				
					for(int j=0; j < MainDataSet.Tables["Lap"].Rows.Count;j++)
					{
						if(System.Convert.ToInt32(MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["Driver_Id"].Ordinal].ToString())==System.Convert.ToInt32(MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["LapRankIncludingDiscos"].Ordinal].ToString()) - 1) 
						{								
							// Invalid laps ("--.----") are ignored for the best time.
							string buffer = MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["Lap_Text"].Ordinal].ToString();
							if (buffer != "--.----")
							{
								buffer = buffer.Replace(".", ",");
								if(NewRow["Время"].ToString() == "0")
								{
									// The first valid lap becomes the starting best. Sectors and
									// fuel are copied from that same lap.
									NewRow["Время"] = System.Convert.ToDouble(buffer);
									NewRow["Сектор 1"] = this.ConvertToRaceTime(MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["s1"].Ordinal].ToString());
									NewRow["Сектор 2"] = this.ConvertToRaceTime(MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["s2"].Ordinal].ToString());
									NewRow["Сектор 3"] = this.ConvertToRaceTime(MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["s3"].Ordinal].ToString());
									// "Fuel" differs in case from "fuel" used in the report.
									// DataColumnCollection lookup falls back to a case-insensitive
									// match when there is no exact one.
									NewRow["Топливо"] = MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["Fuel"].Ordinal].ToString();
								}
								// A faster later lap replaces the stored one. Strictly greater
								// means a tied time keeps the earlier lap.
								if(System.Convert.ToDouble(NewRow["Время"])>System.Convert.ToDouble(buffer))
								{
									NewRow["Время"] = System.Convert.ToDouble(buffer);
									NewRow["Сектор 1"] = this.ConvertToRaceTime(MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["s1"].Ordinal].ToString());
									NewRow["Сектор 2"] = this.ConvertToRaceTime(MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["s2"].Ordinal].ToString());
									NewRow["Сектор 3"] = this.ConvertToRaceTime(MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["s3"].Ordinal].ToString());
									NewRow["Топливо"] = MainDataSet.Tables["Lap"].Rows[j].ItemArray[MainDataSet.Tables["Lap"].Columns["Fuel"].Ordinal].ToString();
								}
							}
						}
					}
					// Every driver gets a row here; the ones without times are removed below.
					table_temp.Rows.Add(NewRow);
				}

				//Приведем формат времени круга в таблице к 00,000
				for(int i=table_temp.Rows.Count-1; i >= 0;i--)
				{
					// Column 4 is "Время". Its parsed seconds go into the hidden sort column
					// before the text is reformatted.
					table_temp.Rows[i]["Секунды"] = System.Convert.ToDouble(table_temp.Rows[i].ItemArray[4].ToString().Replace(".",","));
					// Reformats the time, e.g. 85.123 becomes "1`25,123".
					table_temp.Rows[i][4] = this.ConvertToRaceTime(table_temp.Rows[i].ItemArray[4].ToString());
					//Удалим пилотов, которые не показали времени
					if(table_temp.Rows[i].ItemArray[4].ToString() == "0,000" || table_temp.Rows[i].ItemArray[4].ToString() == "0")
					{
						// A driver with no valid lap still holds "0", which the conversion turns
						// into "0,000". Going backwards keeps indexes valid, because deleting a
						// newly added row removes it from Rows at once.
						table_temp.Rows[i].Delete();
					}
				}
			
				TableResult.Main_dgv.DataSource = table_temp;
				// Widths for the sector, time and fuel columns; column 0 keeps its default.
				TableResult.Main_dgv.Columns[1].Width=75;
				TableResult.Main_dgv.Columns[2].Width=75;
				TableResult.Main_dgv.Columns[3].Width=75;
				TableResult.Main_dgv.Columns[4].Width=75;
				TableResult.Main_dgv.Columns[5].Width=60;

				// Sorting on the hidden double keeps 59.9 s ahead of 1`00,100, which a text sort
				// would misplace.
				TableResult.Main_dgv.Sort(TableResult.Main_dgv.Columns["Секунды"],ListSortDirection.Ascending);
				TableResult.Main_dgv.Update();
				TableResult.Show();
				// The sort key is hidden only after the grid has been shown with its columns
				// built.
				TableResult.Main_dgv.Columns["Секунды"].Visible=false;
			}
			catch
			{
				// Warning text: no driver set a lap time and the table is empty.
				MessageBox.Show("Ни один участник не показал время на круге. Таблица пуста." ,"Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			}			
		}

		void Season_button_Click(object sender, System.EventArgs e)
		{
			// Opens the season window; it does not use the loaded log.
			SeasonForm SF = new SeasonForm();
			SF.Show();
		}
		//Конвертация сек в формат гонки сек`00,000
		private string ConvertToRaceTime(double dTime)
		{
			// Times up to 60 s are returned as seconds rounded to 3 places, e.g. 45.6789 gives
			// "45,679" with a comma culture.
			if (dTime <= 60)
			{
				return Math.Round(dTime,3).ToString();
			}
			
			string buf;
				
			// Convert.ToInt32 rounds to the nearest whole number, so minutes can come out one too
			// high. A negative remainder steps back one minute. For example, 110 s: 110/60 = 1.83
			// rounds to 2, the remainder is −10, so the result is 1 minute and 50 s, "1`50".
			if(dTime - ( System.Convert.ToInt32(dTime/60) )*60 < 0 )
			{
				if (Math.Round(dTime - (System.Convert.ToInt32(dTime/60) - 1) * 60 ,3) < 10)
				{
					// Seconds below 10 get a leading zero after the backtick, e.g. 65.2 gives
					// "1`05,2".
					buf = (System.Convert.ToInt32(dTime/60) - 1) + "`0" + Math.Round(dTime - (System.Convert.ToInt32(dTime/60) - 1) * 60 ,3);
				}
				else
				{
					buf = (System.Convert.ToInt32(dTime/60) - 1) + "`" + Math.Round(dTime - (System.Convert.ToInt32(dTime/60) - 1) * 60 ,3);
				}
			}
			else
			{
				// Here the rounded minute count is not above the true value, so the remainder is
				// used directly.
				if (Math.Round(dTime - ( System.Convert.ToInt32(dTime/60) )*60 ,3 ) < 10)
				{
					buf = System.Convert.ToInt32(dTime/60) + "`0" + Math.Round(dTime - ( System.Convert.ToInt32(dTime/60) )*60 ,3);
				}
				else
				{
					buf = System.Convert.ToInt32(dTime/60) + "`" + Math.Round(dTime - ( System.Convert.ToInt32(dTime/60) )*60 ,3);
				}
			}
			return buf;	
		}
		//Конвертация сек в формат гонки сек`00,000
		private string ConvertToRaceTime(string sTime)
		{
			// Accepts '.' or ',' input, then pads the fraction to three digits. For example,
			// "1`29,5" has f = 2, so two zeros are appended, giving "1`29,500". A result without a
			// comma gets ",000".
			sTime = sTime.Replace(".",",");
			try
			{
				sTime = ConvertToRaceTime(System.Convert.ToDouble(sTime));
				if(sTime.IndexOf(",")>0)
				{
					// f counts the comma itself plus the digits after it, so f < 4 means fewer
					// than three decimals.
					int f = sTime.Length - sTime.IndexOf(",");
					if(f<4)
					{
						for(int i = 0;i<(4-f);i++)
						{
							sTime = sTime+"0";
						}
					}
				}
				else
				{
					sTime = sTime + ",000";
				}
				return sTime;
			}
			catch
			{
				// Unparseable input yields a zero time string instead of an exception.
				return "00,000";		
			}
		}
		//Конвертация сек в формат гонки сек`00,000
		private string ConvertToRaceTimeWithHour(string sTime)
		{
			// Same padding and fallback as ConvertToRaceTime(string), applied to the hour-aware
			// format.
			sTime = sTime.Replace(".",",");
			try
			{
				// For example, "3725.4" becomes "1:02`05,4", which the padding below turns into
				// "1:02`05,400".
				sTime = ConvertToRaceTimeWithHour(System.Convert.ToDouble(sTime));
				if(sTime.IndexOf(",")>0)
				{
					int f = sTime.Length - sTime.IndexOf(",");
					if(f<4)
					{
						for(int i = 0;i<(4-f);i++)
						{
							sTime = sTime+"0";
						}
					}
				}
				else
				{
					sTime = sTime + ",000";
				}
				return sTime;
			}
			catch
			{
				// Unparseable input yields a zero time string instead of an exception.
				return "00,000";		
			}
		}

		/// <summary>
		/// Same rounding and one-minute correction as ConvertToRaceTime(double). It adds whole
		/// hours from Truncate(dTime/3600) and shows minutes modulo 60 with two digits. Times up to
		/// 60 s still return plain seconds, with no hour part.
		/// </summary>
		private string ConvertToRaceTimeWithHour(double dTime)
		{
			if (dTime <= 60)
			{
				return Math.Round(dTime,3).ToString();
			}
			
			string buf;
				
			if(dTime - ( System.Convert.ToInt32(dTime/60) )*60 < 0 )
			{
				if (Math.Round(dTime - (System.Convert.ToInt32(dTime/60) - 1) * 60 ,3) < 10)
				{
					// Corrected branch: minutes are taken after stepping back one.
					buf =  System.Math.Truncate(dTime/3600) + ":" + ((System.Convert.ToInt32(dTime/60) - 1) % 60).ToString("00") + "`0" + Math.Round(dTime - (System.Convert.ToInt32(dTime/60) - 1) * 60 ,3);
				}
				else
				{
					buf =  System.Math.Truncate(dTime/3600) + ":" + ((System.Convert.ToInt32(dTime/60) - 1) % 60).ToString("00") + "`" + Math.Round(dTime - (System.Convert.ToInt32(dTime/60) - 1) * 60 ,3);
				}
			}
			else
			{
				if (Math.Round(dTime - ( System.Convert.ToInt32(dTime/60) )*60 ,3 ) < 10)
				{
					// For example, 3725.4 s: 62 minutes gives hour 1 and minutes "02", and the
					// remainder 5.4 becomes "`05,4".
					buf = System.Math.Truncate(dTime/3600) + ":" + (System.Convert.ToInt32(dTime/60) % 60).ToString("00") + "`0" + Math.Round(dTime - ( System.Convert.ToInt32(dTime/60) )*60 ,3);
				}
				else
				{
					buf = System.Math.Truncate(dTime/3600) + ":" + (System.Convert.ToInt32(dTime/60) % 60).ToString("00") + "`" + Math.Round(dTime - ( System.Convert.ToInt32(dTime/60) )*60 ,3);
				}
			}
			return buf;
		}

		/// <summary>
		/// Attached to Load but does no work; all setup happens in InitializeComponent.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Race results table with one row per driver. It shows position, name, team, laps,
		/// finishing time or retirement reason, and points, sorted by position. It has no
		/// try/catch, so bad log values throw out of the handler.
		/// </summary>
		private void Resultsbutton_Click(object sender, System.EventArgs e)
		{
			rFactorParcer.TableResultsForm TableResult = new rFactorParcer.TableResultsForm();
			// The grid is for viewing only.
			TableResult.Main_dgv.ReadOnly=true;
			if(bMultiplayer)
			{
				// The window title names the server online and the track offline.
				TableResult.Text = "Результаты гонки (" +  MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["ServerName"].Ordinal].ToString() + " - " + MainDataSet.Tables[3].Rows[0].ItemArray[1].ToString() + ")" ;
			}
			else
			{
				TableResult.Text = "Результаты гонки (" +  MainDataSet.Tables["RaceResults"].Rows[0].ItemArray[MainDataSet.Tables["RaceResults"].Columns["TrackCourse"].Ordinal].ToString() + " - " + MainDataSet.Tables[3].Rows[0].ItemArray[1].ToString() + ")" ;
			}
			
			System.Data.DataTable table_temp = new DataTable();
				
			System.Data.DataColumn column1 = new DataColumn();
			// Position, laps and points are Int16 columns, so sorting is numeric (10 after 9).
			column1.DataType = System.Type.GetType("System.Int16");
			column1.ColumnName = "Поз";
			column1.DefaultValue = 0;
			table_temp.Columns.Add(column1);

			column1 = new System.Data.DataColumn();
			column1.DataType = System.Type.GetType("System.String");
			column1.ColumnName = "Пилот";
			table_temp.Columns.Add(column1);

			column1 = new System.Data.DataColumn();
			column1.DataType = System.Type.GetType("System.String");
			column1.ColumnName = "Команда";
			table_temp.Columns.Add(column1);
			
			column1 = new System.Data.DataColumn();
			column1.DataType = System.Type.GetType("System.Int16");
			column1.ColumnName = "Кругов";
			column1.DefaultValue = 0;
			table_temp.Columns.Add(column1);

			column1 = new System.Data.DataColumn();
			column1.DataType = System.Type.GetType("System.String");
			column1.ColumnName = "Время";
			// "0.000" fills the time until a row gets its finishing time or reason.
			column1.DefaultValue = "0.000";
			table_temp.Columns.Add(column1);

			column1 = new System.Data.DataColumn();
			column1.DataType = System.Type.GetType("System.Int16");
			column1.ColumnName = "Очки";
			column1.DefaultValue = 0;
			table_temp.Columns.Add(column1);
			

			// Rows are appended in Driver table order, so Rows[i] is always the row just added for
			// driver i.
			for(int i=0; i < MainDataSet.Tables["Driver"].Rows.Count;i++)
			{
					//Вводим данные в таблицу
					table_temp.Rows.Add();
					// Name and team are copied as text.
					table_temp.Rows[i]["Пилот"]=MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Name"].Ordinal].ToString();
					table_temp.Rows[i]["Команда"]=MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["TeamName"].Ordinal].ToString();
					// The string value is converted to Int16 by the column's type; non-numeric
					// text throws.
					table_temp.Rows[i]["Поз"]=MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Position"].Ordinal].ToString();
					// Finishers get their FinishTime formatted with hours. A "DNF" driver shows
					// DNFReason in the time column instead.
					if(MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["FinishStatus"].Ordinal].ToString() != "DNF")
					{
						table_temp.Rows[i]["Время"]= ConvertToRaceTimeWithHour(MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["FinishTime"].Ordinal].ToString());
					}
					else
					{
						table_temp.Rows[i]["Время"]=MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["DNFReason"].Ordinal].ToString();
					}
					// Lap count and points are also converted to Int16 by their columns.
					table_temp.Rows[i]["Кругов"]=MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Laps"].Ordinal].ToString();
					table_temp.Rows[i]["Очки"]=MainDataSet.Tables["Driver"].Rows[i].ItemArray[MainDataSet.Tables["Driver"].Columns["Points"].Ordinal].ToString();
			}

			// Binding creates the grid columns, so the widths below can be set only after this
			// line.
			TableResult.Main_dgv.DataSource = table_temp;
			TableResult.Main_dgv.Columns["Пилот"].Width=90;
			TableResult.Main_dgv.Columns["Команда"].Width=120;
			TableResult.Main_dgv.Columns["Поз"].Width=40;
			TableResult.Main_dgv.Columns["Кругов"].Width=50;
			TableResult.Main_dgv.Columns["Очки"].Width=45;
			TableResult.Main_dgv.Columns["Время"].Width=65;
			// The window width is set to fit the column widths above.
			TableResult.Width = 485;

			// Numeric sort by finishing position before the window opens.
			TableResult.Main_dgv.Sort(TableResult.Main_dgv.Columns["Поз"],ListSortDirection.Ascending);
			TableResult.Show();
		}
	}
}
