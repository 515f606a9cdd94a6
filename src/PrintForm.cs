/*
 * Drives a three-tab tools window for a tournament. The Results tab lists per-class statistics
 * that refresh every minute and keep their ticks. The ticked classes feed BuildLeaderBoard, which
 * copies an HTML template into LeaderBoard.html, inserts the standings and collects the list of
 * pages to show. RefreshLeaderBoard then shows each page in the shared LeaderBoardForm:
 * timerDuration rotates through the pages and timerRefresh rebuilds the board. The Loader tab
 * polls a folder for uploaded scoresheet files and loads them through DataAccess. The Print tab
 * writes the chosen players' scoresheets for a range of games to a PDF. PrintForm_Load must run
 * first, because it sets the file paths, class list and tournament name that the other handlers
 * use.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace HSScoreKeeper
{
	public class PrintForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Timer timerGrid;
		private System.Windows.Forms.Timer timerRefresh;
		private System.Windows.Forms.Timer timerDuration;
		private System.Windows.Forms.TabControl tabTools;
		private System.Windows.Forms.TabPage tabResults;
		private System.Windows.Forms.DataGridView classesGrid;
		private System.Windows.Forms.TabPage tabLoader;
		private System.Windows.Forms.CheckBox checkRefresh;
		private System.Windows.Forms.Button buttonLeader;
		private System.Windows.Forms.Button buttonMonitor;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Timer timerLoader;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.TabPage tabPrint;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.ComboBox comboBoxClass;
		/// <summary>
		/// When ticked, PrintScoreSheets puts three scoresheets on each landscape Letter page. Its
		/// state is written back to regConfig.Using2UpPrint when the form closes.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox2Up;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Sets the first game of the inclusive range to print. Text that does not convert falls
		/// back to 1 in PrintScoreSheets.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxFrom;
		/// <summary>
		/// Sets the last game of the range. The default text "End" does not convert, so
		/// PrintScoreSheets falls back to 99.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxThru;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridView dataGVPlayers;

		private System.Windows.Forms.DataGridViewTextBoxColumn Class;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
		private System.Windows.Forms.DataGridViewTextBoxColumn Games;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.Button buttonSelectAll;
		/// <summary>
		/// Holds "1" or "0" rather than a bool. Every reader converts it with Convert.ToInt16, and
		/// only 1 counts as ticked.
		/// </summary>
		private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
		private System.Windows.Forms.DataGridViewTextBoxColumn Reported;

		private System.ComponentModel.IContainer components = null;

		private RegConfig regConfig = null;
		private DataAccess dataDA = null;
		private DataSet classesDS = null;
		private DataSet entrantsDS = null;
		private ArrayList entrantsAL = null;
		/// <summary>
		/// Holds TournamentClasses items bound to comboBoxClass. PrintScoreSheets searches it by
		/// ClassID to find currentClass.
		/// </summary>
		private ArrayList classesAL = null;
		private ArrayList gamesAL = null;
		/// <summary>
		/// Holds LeaderFiles entries in template order, cleared and refilled by each
		/// BuildLeaderBoard call. leaderIndex points into it.
		/// </summary>
		private ArrayList leaderFilesAL = new ArrayList ();
		private bool monitorOn = false;
		private bool selectAllOn = false;
		/// <summary>
		/// Set from the combo on load and whenever the selection changes. RefreshGrid also
		/// overwrites it row by row, so PrintScoreSheets reads the combo again before using it.
		/// </summary>
		private string classID = null;
		private string tournamentName = null;
		private string leaderBoardFilesPath = null;
		private string scoresheetsFilePath = null;

		int leaderIndex = 0;
		/// <summary>
		/// Created once with this form and reused for every display. PrintForm_Load moves it to a
		/// secondary screen when one exists.
		/// </summary>
		LeaderBoardForm lbForm = new LeaderBoardForm();

		private DataSet scoreSheetDS = new DataSet();
		private Players  players = new Players();
		private TournamentClasses currentClass = null;

		//**********************************************************************
		public PrintForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//**********************************************************************
		public PrintForm(RegConfig RegConfig, DataAccess DataDA )
		{
			// Both values must be set here, because PrintForm_Load reads regConfig and dataDA. The
			// parameterless constructor leaves them null.
			regConfig = RegConfig;
			dataDA = DataDA;
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//**********************************************************************
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// All four timers start stopped at 60000 ms, which is one minute. LoadGrid, the check box
		/// and RefreshLeaderBoard start them, and RefreshLeaderBoard also resets the intervals of
		/// the two leader board timers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.buttonOk = new System.Windows.Forms.Button();
			this.timerGrid = new System.Windows.Forms.Timer(this.components);
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.timerDuration = new System.Windows.Forms.Timer(this.components);
			this.tabTools = new System.Windows.Forms.TabControl();
			this.tabResults = new System.Windows.Forms.TabPage();
			this.checkRefresh = new System.Windows.Forms.CheckBox();
			this.buttonLeader = new System.Windows.Forms.Button();
			this.classesGrid = new System.Windows.Forms.DataGridView();
			this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Class = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Games = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Reported = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabLoader = new System.Windows.Forms.TabPage();
			this.buttonMonitor = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.tabPrint = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.dataGVPlayers = new System.Windows.Forms.DataGridView();
			this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.textBoxThru = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxFrom = new System.Windows.Forms.TextBox();
			this.checkBox2Up = new System.Windows.Forms.CheckBox();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.comboBoxClass = new System.Windows.Forms.ComboBox();
			this.timerLoader = new System.Windows.Forms.Timer(this.components);
			this.buttonSelectAll = new System.Windows.Forms.Button();
			this.tabTools.SuspendLayout();
			this.tabResults.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.classesGrid)).BeginInit();
			this.tabLoader.SuspendLayout();
			this.tabPrint.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGVPlayers)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOk.Location = new System.Drawing.Point(318, 482);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(116, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "Close";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// timerGrid
			// 
			this.timerGrid.Interval = 60000;
			this.timerGrid.Tick += new System.EventHandler(this.timerGrid_Tick);
			// 
			// timerRefresh
			// 
			this.timerRefresh.Interval = 60000;
			this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
			// 
			// timerDuration
			// 
			this.timerDuration.Interval = 60000;
			this.timerDuration.Tick += new System.EventHandler(this.timerDuration_Tick);
			// 
			// tabTools
			// 
			this.tabTools.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabTools.Controls.Add(this.tabResults);
			this.tabTools.Controls.Add(this.tabLoader);
			this.tabTools.Controls.Add(this.tabPrint);
			this.tabTools.Location = new System.Drawing.Point(-2, 4);
			this.tabTools.Name = "tabTools";
			this.tabTools.SelectedIndex = 0;
			this.tabTools.Size = new System.Drawing.Size(466, 472);
			this.tabTools.TabIndex = 10;
			// 
			// tabResults
			// 
			this.tabResults.Controls.Add(this.checkRefresh);
			this.tabResults.Controls.Add(this.buttonLeader);
			this.tabResults.Controls.Add(this.classesGrid);
			this.tabResults.Location = new System.Drawing.Point(4, 22);
			this.tabResults.Name = "tabResults";
			this.tabResults.Padding = new System.Windows.Forms.Padding(3);
			this.tabResults.Size = new System.Drawing.Size(458, 446);
			this.tabResults.TabIndex = 0;
			this.tabResults.Text = "Results";
			this.tabResults.UseVisualStyleBackColor = true;
			// 
			// checkRefresh
			// 
			this.checkRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkRefresh.AutoSize = true;
			this.checkRefresh.Location = new System.Drawing.Point(9, 421);
			this.checkRefresh.Name = "checkRefresh";
			this.checkRefresh.Size = new System.Drawing.Size(102, 17);
			this.checkRefresh.TabIndex = 11;
			this.checkRefresh.Text = "Grid Refresh On";
			this.checkRefresh.UseVisualStyleBackColor = true;
			this.checkRefresh.CheckedChanged += new System.EventHandler(this.checkRefresh_CheckedChanged);
			// 
			// buttonLeader
			// 
			this.buttonLeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonLeader.Location = new System.Drawing.Point(316, 417);
			this.buttonLeader.Name = "buttonLeader";
			this.buttonLeader.Size = new System.Drawing.Size(116, 23);
			this.buttonLeader.TabIndex = 10;
			this.buttonLeader.Text = "Show Leader Board";
			this.buttonLeader.UseVisualStyleBackColor = true;
			this.buttonLeader.Click += new System.EventHandler(this.buttonLeader_Click);
			// 
			// classesGrid
			// 
			this.classesGrid.AllowUserToAddRows = false;
			this.classesGrid.AllowUserToDeleteRows = false;
			this.classesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.classesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.classesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Selected,
				this.Class,
				this.ClassName,
				this.Games,
				this.Reported});
			this.classesGrid.Location = new System.Drawing.Point(0, 0);
			this.classesGrid.Name = "classesGrid";
			this.classesGrid.RowHeadersWidth = 20;
			this.classesGrid.Size = new System.Drawing.Size(456, 412);
			this.classesGrid.TabIndex = 8;
			// 
			// Selected
			// 
			this.Selected.DataPropertyName = "Selected";
			this.Selected.FalseValue = "0";
			this.Selected.HeaderText = "X";
			this.Selected.IndeterminateValue = "0";
			this.Selected.Name = "Selected";
			this.Selected.TrueValue = "1";
			this.Selected.Width = 30;
			// 
			// Class
			// 
			this.Class.DataPropertyName = "Class";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Class.DefaultCellStyle = dataGridViewCellStyle1;
			this.Class.HeaderText = "Class";
			this.Class.Name = "Class";
			this.Class.ReadOnly = true;
			this.Class.Width = 60;
			// 
			// ClassName
			// 
			this.ClassName.DataPropertyName = "ClassName";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.ClassName.DefaultCellStyle = dataGridViewCellStyle2;
			this.ClassName.HeaderText = "Class Name";
			this.ClassName.Name = "ClassName";
			this.ClassName.ReadOnly = true;
			this.ClassName.Width = 200;
			// 
			// Games
			// 
			this.Games.DataPropertyName = "Games";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Games.DefaultCellStyle = dataGridViewCellStyle3;
			this.Games.HeaderText = "Games";
			this.Games.Name = "Games";
			this.Games.ReadOnly = true;
			this.Games.Width = 60;
			// 
			// Reported
			// 
			this.Reported.DataPropertyName = "Reported";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Reported.DefaultCellStyle = dataGridViewCellStyle4;
			this.Reported.HeaderText = "Reported";
			this.Reported.Name = "Reported";
			this.Reported.ReadOnly = true;
			this.Reported.Width = 60;
			// 
			// tabLoader
			// 
			this.tabLoader.Controls.Add(this.buttonMonitor);
			this.tabLoader.Controls.Add(this.listView1);
			this.tabLoader.Location = new System.Drawing.Point(4, 22);
			this.tabLoader.Name = "tabLoader";
			this.tabLoader.Padding = new System.Windows.Forms.Padding(3);
			this.tabLoader.Size = new System.Drawing.Size(458, 446);
			this.tabLoader.TabIndex = 1;
			this.tabLoader.Text = "Loader";
			this.tabLoader.UseVisualStyleBackColor = true;
			// 
			// buttonMonitor
			// 
			this.buttonMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonMonitor.Location = new System.Drawing.Point(316, 417);
			this.buttonMonitor.Name = "buttonMonitor";
			this.buttonMonitor.Size = new System.Drawing.Size(116, 23);
			this.buttonMonitor.TabIndex = 2;
			this.buttonMonitor.Text = "Turn Loader On";
			this.buttonMonitor.UseVisualStyleBackColor = true;
			this.buttonMonitor.Click += new System.EventHandler(this.buttonMonitor_Click);
			// 
			// listView1
			// 
			this.listView1.BackColor = System.Drawing.SystemColors.Window;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1});
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(458, 411);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 400;
			// 
			// tabPrint
			// 
			this.tabPrint.Controls.Add(this.buttonSelectAll);
			this.tabPrint.Controls.Add(this.label3);
			this.tabPrint.Controls.Add(this.dataGVPlayers);
			this.tabPrint.Controls.Add(this.textBoxThru);
			this.tabPrint.Controls.Add(this.label2);
			this.tabPrint.Controls.Add(this.label1);
			this.tabPrint.Controls.Add(this.textBoxFrom);
			this.tabPrint.Controls.Add(this.checkBox2Up);
			this.tabPrint.Controls.Add(this.buttonPrint);
			this.tabPrint.Controls.Add(this.comboBoxClass);
			this.tabPrint.Location = new System.Drawing.Point(4, 22);
			this.tabPrint.Name = "tabPrint";
			this.tabPrint.Size = new System.Drawing.Size(458, 446);
			this.tabPrint.TabIndex = 2;
			this.tabPrint.Text = "Print";
			this.tabPrint.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(32, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 13);
			this.label3.TabIndex = 20;
			this.label3.Text = "Class";
			// 
			// dataGVPlayers
			// 
			this.dataGVPlayers.AllowUserToAddRows = false;
			this.dataGVPlayers.AllowUserToDeleteRows = false;
			this.dataGVPlayers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGVPlayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGVPlayers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.dataGridViewCheckBoxColumn1,
				this.dataGridViewTextBoxColumn1,
				this.dataGridViewTextBoxColumn2});
			this.dataGVPlayers.Location = new System.Drawing.Point(70, 49);
			this.dataGVPlayers.Name = "dataGVPlayers";
			this.dataGVPlayers.RowHeadersWidth = 20;
			this.dataGVPlayers.Size = new System.Drawing.Size(330, 332);
			this.dataGVPlayers.TabIndex = 19;
			this.dataGVPlayers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGVPlayers_CellContentClick);
			// 
			// dataGridViewCheckBoxColumn1
			// 
			this.dataGridViewCheckBoxColumn1.DataPropertyName = "Selected";
			this.dataGridViewCheckBoxColumn1.FalseValue = "0";
			this.dataGridViewCheckBoxColumn1.HeaderText = "X";
			this.dataGridViewCheckBoxColumn1.IndeterminateValue = "0";
			this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
			this.dataGridViewCheckBoxColumn1.TrueValue = "1";
			this.dataGridViewCheckBoxColumn1.Width = 30;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "LegalName";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewTextBoxColumn1.HeaderText = "Player";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 260;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "PlayerID";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewTextBoxColumn2.HeaderText = "PlayerID";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Visible = false;
			this.dataGridViewTextBoxColumn2.Width = 60;
			// 
			// textBoxThru
			// 
			this.textBoxThru.Location = new System.Drawing.Point(178, 410);
			this.textBoxThru.MaxLength = 3;
			this.textBoxThru.Name = "textBoxThru";
			this.textBoxThru.Size = new System.Drawing.Size(33, 20);
			this.textBoxThru.TabIndex = 17;
			this.textBoxThru.Text = "End";
			this.textBoxThru.Click += new System.EventHandler(this.textBoxThru_Click);
			this.textBoxThru.Enter += new System.EventHandler(this.textBoxThru_Enter);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(147, 413);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(25, 13);
			this.label2.TabIndex = 16;
			this.label2.Text = "thru";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(67, 413);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Games";
			// 
			// textBoxFrom
			// 
			this.textBoxFrom.Location = new System.Drawing.Point(113, 410);
			this.textBoxFrom.MaxLength = 3;
			this.textBoxFrom.Name = "textBoxFrom";
			this.textBoxFrom.Size = new System.Drawing.Size(28, 20);
			this.textBoxFrom.TabIndex = 16;
			this.textBoxFrom.Text = "1";
			this.textBoxFrom.Click += new System.EventHandler(this.textBoxFrom_Click);
			this.textBoxFrom.Enter += new System.EventHandler(this.textBoxFrom_Enter);
			// 
			// checkBox2Up
			// 
			this.checkBox2Up.AutoSize = true;
			this.checkBox2Up.Location = new System.Drawing.Point(70, 387);
			this.checkBox2Up.Name = "checkBox2Up";
			this.checkBox2Up.Size = new System.Drawing.Size(129, 17);
			this.checkBox2Up.TabIndex = 15;
			this.checkBox2Up.Text = "Print 3 Up Landscape";
			this.checkBox2Up.UseVisualStyleBackColor = true;
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonPrint.Location = new System.Drawing.Point(316, 408);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(112, 23);
			this.buttonPrint.TabIndex = 18;
			this.buttonPrint.Text = "Print Scoresheets";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// comboBoxClass
			// 
			this.comboBoxClass.DropDownHeight = 306;
			this.comboBoxClass.FormattingEnabled = true;
			this.comboBoxClass.IntegralHeight = false;
			this.comboBoxClass.Location = new System.Drawing.Point(70, 17);
			this.comboBoxClass.Name = "comboBoxClass";
			this.comboBoxClass.Size = new System.Drawing.Size(330, 21);
			this.comboBoxClass.TabIndex = 13;
			this.comboBoxClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxClass_SelectedIndexChanged);
			// 
			// timerLoader
			// 
			this.timerLoader.Interval = 60000;
			this.timerLoader.Tick += new System.EventHandler(this.timerLoader_Tick);
			// 
			// buttonSelectAll
			// 
			this.buttonSelectAll.Location = new System.Drawing.Point(226, 408);
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.Size = new System.Drawing.Size(75, 23);
			this.buttonSelectAll.TabIndex = 21;
			this.buttonSelectAll.Text = "Select All";
			this.buttonSelectAll.UseVisualStyleBackColor = true;
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
			// 
			// PrintForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(466, 517);
			this.Controls.Add(this.tabTools);
			this.Controls.Add(this.buttonOk);
			this.Name = "PrintForm";
			this.Text = "Tools";
			this.Load += new System.EventHandler(this.PrintForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintForm_FormClosing);
			this.tabTools.ResumeLayout(false);
			this.tabResults.ResumeLayout(false);
			this.tabResults.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.classesGrid)).EndInit();
			this.tabLoader.ResumeLayout(false);
			this.tabPrint.ResumeLayout(false);
			this.tabPrint.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGVPlayers)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		//**********************************************************************
		private void PrintForm_Load(object sender, System.EventArgs e)
		{
			// Changing the box from unchecked to checked raises CheckedChanged, which starts
			// timerGrid and sets the label.
			checkRefresh.Checked = true;
			// Using2UpPrint is stored as a number. Any nonzero value ticks the box.
			checkBox2Up.Checked = Convert.ToBoolean(regConfig.Using2UpPrint);
			LoadGrid();
			classesAL = dataDA.LoadClasses();
			entrantsAL = dataDA.LoadEntrants ();
			tournamentName = dataDA.TournamentName ();

			// With no classes, classID stays null and LoadEntrantsEX below is called with null.
			if (classesAL.Count >0)
			{
				comboBoxClass.DataSource = classesAL;
				// DisplayMember and ValueMember are set before SelectedValue is read, so classID
				// gets the ClassID and not the item itself.
				comboBoxClass.DisplayMember = "ClassName";
				comboBoxClass.ValueMember = "ClassID";
				classID = comboBoxClass.SelectedValue.ToString();
			}

			entrantsDS = dataDA.LoadEntrantsEX (classID);
			dataGVPlayers.DataSource = entrantsDS;
			dataGVPlayers.DataMember = entrantsDS.Tables["Players"].TableName;
			dataGVPlayers.ClearSelection ();

			// scoresheetsFilePath is the folder the loader polls. leaderBoardFilesPath holds the
			// template, LeaderBoard.html, the advertisement pages and Scoresheet.pdf.
			scoresheetsFilePath = regConfig.HostFilePath.Trim ();
			leaderBoardFilesPath = regConfig.LeaderFilesPath.Trim ();

			// The leader board goes maximized onto the first non-primary screen. With one screen
			// it keeps its default position.
			if (Screen.AllScreens.Length > 1)
			{
				Screen secondaryScreen = GetSecondaryScreen();
				if (secondaryScreen != null)
				{
					lbForm.StartPosition = FormStartPosition.Manual;
					lbForm.Location      = secondaryScreen.WorkingArea.Location;
					lbForm.WindowState   = FormWindowState.Maximized;
				}
			}
		}

		//**********************************************************************
		private void PrintForm_FormClosing(object sender, FormClosingEventArgs e)
		{	
			// All timers are stopped so that no tick runs while the form closes.
			timerGrid.Stop ();
			timerDuration.Stop ();
			timerRefresh.Stop ();
			timerLoader.Stop ();

			// The setting is written only when it differs from the stored value.
			if (regConfig.Using2UpPrint != Convert.ToInt16 (checkBox2Up.Checked))
			{
				regConfig.Using2UpPrint = Convert.ToInt16 (checkBox2Up.Checked);
			}
		}

		//**********************************************************************
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown as a dialog.
			this.DialogResult = DialogResult.OK;
		}

		//**********************************************************************
		private void buttonLeader_Click(object sender, System.EventArgs e)
		{
			// BuildLeaderBoard returns 0 after it has already shown its own message.
			if (0 == BuildLeaderBoard ())
			{
				//Error Message handled in BuildLeaderBoard routine
				return;
			}

			// The display starts again from the first entry of the newly built list.
			leaderIndex = 0; 
			RefreshLeaderBoard();
		}

		//**********************************************************************
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			PrintScoreSheets ();
		}

		//**********************************************************************
		private void timerGrid_Tick(object sender, System.EventArgs e)
		{
			RefreshGrid ();
		}

		//**********************************************************************
		private void timerRefresh_Tick(object sender, System.EventArgs e)
		{
			// Once the leader board window is no longer visible, both leader timers stop. Only the
			// button starts the display again.
			if (false == lbForm.Visible)
			{
				timerRefresh.Stop();
				timerDuration.Stop();

				return;
			}

			if (0 == BuildLeaderBoard ())
			{
				//Error Message handled in BuildLeaderBoard routine
				return;
			}
			
			leaderIndex = 0;
			RefreshLeaderBoard();
		}

		//**********************************************************************
		private void timerDuration_Tick(object sender, System.EventArgs e)
		{
			if (false == lbForm.Visible)
			{
				timerRefresh.Stop();
				timerDuration.Stop();

				return;
			}

			// Moves to the next page. After the last one the index wraps to 0 and the board is
			// rebuilt, so each cycle shows fresh standings and the current template flags. With 3
			// entries the index goes 1, then 2, then 3, which equals Count, so it resets to 0 and
			// rebuilds.
			leaderIndex ++;

			if (leaderIndex == leaderFilesAL.Count)
			{
				leaderIndex = 0;
				if (0 == BuildLeaderBoard ())
				{
					//Error Message handled in BuildLeaderBoard routine
					return;
				}
			}

			RefreshLeaderBoard ();
		}

		//**********************************************************************
		private Screen GetSecondaryScreen()
		{
			// Returns the first screen in AllScreens order that is not primary, or null.
			foreach (Screen screen in Screen.AllScreens)
			{
				if (!screen.Primary)
				{
					return screen;
				}
			}

			return null;
		}

		//**********************************************************************
		private void LoadGrid()
		{
			// ClassStatistics supplies a "Classes" table whose columns match the grid's
			// DataPropertyName values.
			classesDS = dataDA.ClassStatistics ();
			classesGrid.DataSource = classesDS; 
			classesGrid.DataMember = classesDS.Tables["Classes"].TableName;
			classesGrid.ClearSelection ();

			if (checkRefresh.Checked)
			{
				timerGrid.Start ();
			}
			else
			{
				timerGrid.Stop ();
			}
		}

		//**********************************************************************
		private void RefreshGrid()
		{
			// Reloads the statistics and copies each class's tick onto the new rows by Class. A
			// class missing from the new data makes foundRows[0] throw, and the catch skips it. A
			// class new in the fresh data keeps whatever Selected value that data holds.
			int prevSelected = 0;
			DataSet dataDS = (DataSet) classesGrid.DataSource; 
			DataTable dataDT = dataDS.Tables[0];
			DataSet ds = dataDA.ClassStatistics ();
			DataTable dt = ds.Tables[0];
			DataRow[] foundRows;

			foreach (DataRow dr in dataDT.Rows)
			{
				classID = dr["Class"].ToString ();
				prevSelected = Convert.ToInt16 (dr["Selected"]);
					
				// Single quotes are doubled for the DataTable.Select filter, so O'Neil becomes
				// 'O''Neil'.
				foundRows = dt.Select("Class = '" + classID.Replace("'", "''") + "'");
				try
				{
					foundRows[0]["Selected"] = prevSelected;
					// The copied tick is accepted so that it does not count as a pending edit.
					foundRows[0].AcceptChanges();
					
				}
				catch
				{
					;
				}
			}
			
			dt.AcceptChanges ();
			ds.AcceptChanges ();
			// Rebinding swaps the grid to the new DataSet. Later reads of classesGrid.DataSource
			// therefore see these rows.
			classesGrid.DataSource = ds; 
			classesGrid.DataMember = ds.Tables[0].TableName;
			classesGrid.ClearSelection ();

			if (checkRefresh.Checked)
			{
				timerGrid.Start ();
			}
			else
			{
				timerGrid.Stop ();
			}
		}

		//**********************************************************************
		private void PrintScoreSheets()
		{
			// Builds Scoresheet.pdf from the ticked rows in dataGVPlayers. For each player it
			// prints every game whose number falls in the From–Thru range, then opens the file. If
			// no game matches, the file is only released.
			string playerID = null;
			int i2up = 0;
			int iPrints = 0;
			short iFirstGame = 0;
			short iLastGame = 0;

			PdfWriter writer = null;
			Document document = null;
			FileStream pdfStream = null;

			ScoresheetReportPDF scoresheet = new ScoresheetReportPDF();

			try
			{
				// Convert.ToInt16 throws on empty or non-numeric text, so the defaults apply. For
				// example, "End" in the Thru box gives 99.
				iFirstGame = Convert.ToInt16 (textBoxFrom.Text.Trim());
			}
			catch
			{
				iFirstGame = 1 ;
			}

			try
			{
				iLastGame = Convert.ToInt16 (textBoxThru.Text.Trim());
			}
			catch
			{
				iLastGame = 99 ;
			}

			if (checkBox2Up.Checked == true)
			{
				// The 3-up layout uses rotated Letter with default margins. Single-up uses
				// portrait Letter with 20-point margins.
				document  = new Document(PageSize.Letter.Rotate());
			}
			else
			{
				document  = new Document(PageSize.Letter, 20, 20, 20, 20);
			}

			classID = comboBoxClass.SelectedValue.ToString ();
			currentClass = null;

			// currentClass is needed because LoadPlayers takes the class object and not the ID.
			foreach (TournamentClasses tc in classesAL)
			{
				if (tc.ClassID == classID)
				{
					currentClass = tc;
					break;
				}
			}

			if (currentClass == null)
			{
				// Really shouldn't happen here but who knows
				return;
			}
			
			try
			{
				// FileMode.Create overwrites any earlier report. The open fails if a viewer still
				// holds the file, and the catch reports that.
				pdfStream = new FileStream(leaderBoardFilesPath + @"\Scoresheet.pdf", FileMode.Create);
				writer = PdfWriter.GetInstance(document, pdfStream);
			}
			catch
			{
				MessageBox.Show ("Unable to open Scoresheet report.  Check taskbar to make sure the previous PDF Viewer is not open", "Report Error");
				return;
			}
			
			// The document is opened only after the writer has been attached to it.
			document.Open();
			
			DataSet dataDS = (DataSet) dataGVPlayers.DataSource; 
			DataTable dataDT = dataDS.Tables[0];
						
			foreach (DataRow dr in dataDT.Rows)
			{
				if (Convert.ToInt16 (dr["Selected"]) == 1)
				{
					playerID = Convert.ToString (dr["PlayerID"]);
					gamesAL = dataDA.LoadPlayerGames (playerID);

					// For single-up printing the counter starts at -1, the flow, so each game
					// is a sheet of its own. For 3-up it starts at 0, the left slot. The counter
					// is passed in as i2up%3 and replaced by the value PrepareReport returns. A
					// new page is started after the slot that gives remainder 2.
					if (checkBox2Up.Checked == false )
					{
						i2up = -1;  // So each game flows onto a page of its own
					}
					else
					{
						i2up = 0;   // So we print 3 per output sheet
					}

					foreach (RoundRobin rr in gamesAL)
					{
						// The range is inclusive: From 3 and Thru 5 prints games 3, 4 and 5.
						if (rr.GameNumber >= iFirstGame && rr.GameNumber <= iLastGame)
						{
							iPrints++;
							players = dataDA.LoadPlayers(rr.GameID, currentClass);
							scoreSheetDS = dataDA.LoadScoresheet (rr.GameID,players);
							// A worked 3-up trace, assuming PrepareReport returns the slot it was
							// given: slots 0 and 1 go to 1 and 2, slot 2 gives 2%3 == 2, so
							// NewPage runs and the counter moves to 3, which is then passed as 0.
							// For single-up, -1 % 3 is -1 in C#, so PrepareReport gets -1 every
							// time.
							i2up = scoresheet.PrepareReport (document, rr.Scorekeeper, tournamentName, 
								classID, rr.Court.Trim(),Convert.ToInt32 (rr.GameNumber), players, scoreSheetDS, (i2up%3), writer);

							if (checkBox2Up.Checked == true)
							{
								if (i2up%3 == 2)
								{
									document.NewPage();
								}

								i2up ++;
							}
							else
							{
								document.NewPage();
							}
						}
					}

					// Each player ends on a page of their own. Since i2up restarts at 0 per
					// player, the next player's sheets begin in the left slot of a fresh page.
					document.NewPage ();
				}

				
			}

			// The document is only closed and opened in the viewer when at least one game fell in
			// the range. Otherwise it has no page to close with, and only the file is released.
			if (iPrints >0)
			{
				try
				{
					document.Close();
					writer.Close();
					// The iTextSharp.LGPLv2.Core port leaves the stream open when the writer closes.
					pdfStream.Close();

					// Handing the file path to Process.Start opens it with the program associated
					// with PDF files.
					System.Diagnostics.Process.Start (leaderBoardFilesPath + @"\Scoresheet.pdf");
				}
				catch
				{
					MessageBox.Show ("Unable to open Scoresheet report.  Check taskbar to make sure the previous PDF Viewer is not open", "Report Error");
				}
			}
			else
			{
				pdfStream.Close();
			}
		}

		//**********************************************************************
		private int BuildLeaderBoard()
		{
			// Returns 1 on success and 0 after showing a message. Template lines are copied into
			// LeaderBoard.html up to the first "<!--results" line, which is not copied.
			// Leaderboard and advertisement tags found on the way fill leaderFilesAL. When the
			// leaderboard is on, the ticked classes' standings are written next, and then the rest
			// of the template.
			DataView dv = null;
			
			TextReader templateFile = null;
			TextWriter leaderboardFile = null;

			int classCount = 0;

			try
			{
				templateFile = new StreamReader(leaderBoardFilesPath + @"\LeaderBoardTemplate.html");
			}
			catch
			{
				MessageBox.Show("Unable to open LeaderBoardTemplate.html.  Make sure the Path is set correctly in setup screen", "Error");
				return 0 ;
			}

			try
			{
				leaderboardFile = new StreamWriter (leaderBoardFilesPath + @"\LeaderBoard.html");
			}
			catch
			{
				templateFile.Close ();
				MessageBox.Show ("Unable to open LeaderBoard.html.  You may not have permissions to write to this location", "Error");
				return 0;
			}

			DataSet dataDS = (DataSet) classesGrid.DataSource; 
			DataTable dataDT = dataDS.Tables[0];
			classCount = 0;

			// If no class is ticked, the leaderboard tag is forced to display N below, so only
			// advertisements remain.
			foreach (DataRow dr in dataDT.Rows)
			{
				if (Convert.ToInt16 (dr["Selected"]) == 1)
				{
					classCount ++;
				}
			}

			string theLine = null;
			string class_id = null;
			string class_name = null;
			string html_filename = null;
			string display = null;
			
			int refresh = 0;
			int duration = 0;
			short rank = 0;
			
			int iBegin  = 0;
			int iDuration = 0;
			int iDisplay = 0;

			bool board_on = false;
			leaderFilesAL.Clear();

			while ((theLine = templateFile.ReadLine()) != null)
			{
				if (theLine.Contains("<!--leaderboard"))
				{
					// Example: refresh="120" duration="30" display="Y" becomes refresh=120
					// duration=30 display=Y. The text between keys is trimmed, giving 120 and 30,
					// and display takes only the first character after "display=". The keys must
					// appear in that order. Otherwise the Substring length goes negative and the
					// catch reports the tag.
					theLine = theLine.Replace ("\"", "");
					iBegin    = theLine.IndexOf ("refresh=");
					iDuration = theLine.IndexOf ("duration=");
					iDisplay  = theLine.IndexOf ("display=");

					try
					{
						iBegin += 8;
						refresh = Convert.ToInt32(theLine.Substring (iBegin, iDuration - iBegin).Trim ());
						iDuration += 9;
						duration = Convert.ToInt32(theLine.Substring (iDuration, iDisplay - iDuration).Trim ());
						iDisplay += 8;
						display = theLine.Substring (iDisplay, 1).ToUpper().Trim ();

						if (classCount == 0)
						{
							display = "N";
						}
					
						if (display == "Y")
						{
							board_on = true;
							// Only the leaderboard entry carries a refresh value. Advertisement
							// entries get 0, which stops timerRefresh while they show.
							leaderFilesAL.Add (new LeaderFiles ("LeaderBoard.html", display, refresh, duration));
						}
					}
					catch
					{
						templateFile.Close ();
						leaderboardFile.Close ();
						MessageBox.Show("<!--leaderboard tag in LeaderBoardTemplate.html is invalid ", "Error");
						return 0 ;
					}
				}
				else if(theLine.Contains ("<!--advertisement"))
				{
					theLine = theLine.Replace ("\"", "");
					// "htmlfilename=" is 13 characters long. The name is later joined to
					// leaderBoardFilesPath, so it is relative to that folder.
					iBegin    = theLine.IndexOf ("htmlfilename=");
					iDuration = theLine.IndexOf ("duration=");
					iDisplay  = theLine.IndexOf ("display=");
					
					try
					{
						iBegin += 13;
						html_filename = theLine.Substring (iBegin, iDuration - iBegin ).Trim ();
						iDuration += 9;
						duration = Convert.ToInt32 (theLine.Substring (iDuration, iDisplay - iDuration).Trim ());
						iDisplay += 8;
						display = theLine.Substring (iDisplay, 1).ToUpper ().Trim ();

						if (display == "Y")
						{
							leaderFilesAL.Add (new LeaderFiles (html_filename, display, 0, duration ));
						}
					}
					catch
					{
						templateFile.Close ();
						leaderboardFile.Close ();
						MessageBox.Show("<!--advertisement tag in LeaderBoardTemplate.html is invalid ", "Error");
						return 0 ;
					}
				}
				else if(theLine.Contains ("<!--results"))
				{
					break;
				}

				try
				{
					// Tag lines are copied too, with their quotes already removed.
					leaderboardFile.WriteLine (theLine);
				}
				catch
				{
					templateFile.Close ();
					MessageBox.Show("Unable to Build Leader Board File.  Permissions may not allow writing to this folder", "Error");
					return 0;
				}
			}

			if (board_on == true)
			{
				// FINAL is judged from statistics read now, while the ticks and order come from
				// the grid rows.
				DataSet statsDS = dataDA.ClassStatistics();
				DataTable dt = statsDS.Tables[0];

				bool isFinal = false;

				foreach (DataRow dr in dataDT.Rows)
				{
					class_id = dr["Class"].ToString ();
					class_name = dr["ClassName"].ToString ();

					// This looks the row up in the statistics just read, not in the grid, which
					// may be older. A class is marked FINAL when Reported equals Games, for example
					// 15 of 15. A class that is not found or does not convert is not FINAL.
					DataRow[] foundRows = dt.Select("Class = '" + class_id.Replace("'", "''") + "'");
				
					try
					{
						if (Convert.ToUInt16(foundRows[0]["Reported"]) == Convert.ToUInt16 (foundRows[0]["Games"]))
						{
							isFinal = true;
						}
						else
						{
							isFinal = false;
						}
					}
					catch
					{
						isFinal = false;
					}

					if (Convert.ToInt16 (dr["Selected"]) == 1)
					{
						if (isFinal == true)
						{
							leaderboardFile.WriteLine (class_id + "  " + class_name + "   **FINAL**");
							leaderboardFile.WriteLine ("  ");
						}
						else
						{
							leaderboardFile.WriteLine (class_id + "  " + class_name);
							leaderboardFile.WriteLine ("  ");
						}

						// Alignment specifiers pad each field to a fixed width, for example
						// {0,-24} left-aligns within 24 characters. The columns therefore line up
						// only in a fixed-width font.
						leaderboardFile.WriteLine (String.Format ("{0,-4}", " # ") + String.Format("{0,-24} " , "Player") + String.Format("{0,-2}   " , "St") 
							+ String.Format("{0,-4}   " , "Won") + String.Format("{0,-4}    " , "Lost") + String.Format("{0,-4}", "Rgr%"));
						leaderboardFile.WriteLine (String.Format ("{0,-4}", "---") + String.Format("{0,-24} " , "------") + String.Format("{0,-3}  " , "--") 
							+ String.Format("{0,-4}   " , "---") + String.Format("{0,-4}    " , "----") + String.Format("{0,-4}", "----"));
						
						// RankClass returns rows in rank order. The printed rank is simply the
						// position: 1., 2., 3. and so on.
						dv = dataDA.RankClass (class_id);
						rank = 0;

						foreach (DataRowView drv in dv)
						{
							rank ++;
							// The ringer percent is right-aligned in 6 characters with two
							// decimals, so 45.5 prints as " 45.50".
							leaderboardFile.WriteLine (
								String.Format("{0,-4}", rank.ToString() + ".") + 
								String.Format("{0,-25}", drv["PlayerName"].ToString()) + 
								String.Format("{0,-2}    ", drv["PlayerState"].ToString()) + 
								String.Format("{0,-4}   ", drv["Won"].ToString()) +
								String.Format("{0,-4} ", drv["Loss"].ToString()) +
								String.Format("{0,6:#0.00}", Convert.ToDecimal(drv["RingerPercent"])));
						}

						leaderboardFile.WriteLine ("");
					}
				}
			}

			// Copy the rest of the template
			while (( theLine = templateFile.ReadLine()) != null)
			{
				leaderboardFile.WriteLine (theLine);
			}

			// Both files are closed here on success. Each error path above closes what it had
			// opened before returning 0.
			templateFile.Close ();
			leaderboardFile.Close ();

			return 1;
		}

		//**********************************************************************
		private void RefreshLeaderBoard()
		{
			// Shows the entry at leaderIndex and sets both timers from it. An empty list means the
			// template turned every page off.
			if (leaderFilesAL.Count > 0)
			{
				LeaderFiles lfFile = (LeaderFiles) leaderFilesAL[leaderIndex];

				// Durations under 3 seconds become 10 seconds. Otherwise seconds convert to
				// milliseconds, so 30 gives 30000.
				if (lfFile.Duration < 3)
				{
					timerDuration.Interval = 10 * 1000;
				}
				else
				{
					timerDuration.Interval = lfFile.Duration * 1000;
				}

				// A refresh of 0 or less stops rebuilding. Values from 1 to 60 are raised to one
				// minute, and 120 gives 120000 ms.
				if (lfFile.Refresh <= 0)
				{
					timerRefresh.Stop ();
				}
				else if (lfFile.Refresh <= 60)
				{
					timerRefresh.Interval = 60 * 1000;
					timerRefresh.Start();
				}
				else
				{
					timerRefresh.Interval = lfFile.Refresh * 1000;
					timerRefresh.Start();
				}

				timerDuration.Start ();
				
				// The page path is passed to Marquee before the window is shown.
				lbForm.Marquee (leaderBoardFilesPath + @"\" + lfFile.FileName);
				lbForm.Show();

			}
			else
			{
				timerRefresh.Stop();
				timerDuration.Stop();
								
				MessageBox.Show ("Advertisement and Leader board turned off in LeaderBoardTemplate.html", "Error");
			}
		}

		//**********************************************************************
		private void checkRefresh_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkRefresh.Checked)
			{
				timerGrid.Start ();
				checkRefresh.Text = "Grid Refresh On";
			}
			else
			{
				timerGrid.Stop ();
				checkRefresh.Text = "Grid Refresh Off";
			}
		}

		//**********************************************************************
		private void buttonMonitor_Click(object sender, System.EventArgs e)
		{
			// The loader runs once at once, then on each timerLoader tick, which is once a minute.
			if (monitorOn == false)
			{
				buttonMonitor.Text = "Turn Loader Off";
				monitorOn = true;
				ScoresheetLoader();
				timerLoader.Start();
			}
			else
			{
				buttonMonitor.Text = "Turn Loader On";
				monitorOn = false;
				timerLoader.Stop();
			}

		}

		//**********************************************************************
		private void timerLoader_Tick(object sender, System.EventArgs e)
		{
			ScoresheetLoader ();
		}

		//**********************************************************************
		private void ScoresheetLoader()
		{
			// LoadScoresheetFromFile returns 1 on success and -1 to -5 for the listed errors. Any
			// other code adds no line to the list.
			int retCode = 0;
			int fileCount = 0;
			string newName = null;

			// Only files ending in "-U.txt" are picked up. Once loaded, each is renamed to .csv so
			// the next tick does not load it again.
			// A folder that cannot be read is listed, and the next tick tries it again.
			string[] files = null;
			try
			{
				files = Directory.GetFiles(scoresheetsFilePath, "*-U.txt");
			}
			catch
			{
				listView1.Items.Add ("** ERROR Opening folder: " + scoresheetsFilePath + " **.");
				return;
			}

			foreach (string file in files)
			{
				fileCount ++;
				retCode = dataDA.LoadScoresheetFromFile (file);

				if (retCode == 1)
				{
					listView1.Items.Add (file + " loaded and renamed.");
					// "Game7-U.txt" becomes "Game7-U.csv". An older file of that name is deleted
					// first, because File.Move fails when the target exists.
					newName = Path.ChangeExtension (file , ".csv");

					try
					{
						if (File.Exists (newName))
						{
							File.Delete (newName);
						}
					}
					catch
					{
						;
					}
					
					try
					{
						File.Move (file, newName);
					}
					catch
					{
						;
					}

					try
					{
						// After a successful Move the source no longer exists. If the Move failed,
						// this Delete keeps the file from being loaded again on the next tick.
						File.Delete (file);
					}
					catch
					{
						;
					}
				}
				else if (retCode == -1)
				{
					listView1.Items.Add ("** ERROR Opening file: " + file + " **."); 
				}
				else if (retCode == -2)
				{
					listView1.Items.Add ("** ERROR Invalid Summary record: " + file + " **."); 
				}
				else if (retCode == -3)
				{
					listView1.Items.Add ("** ERROR Updating Summary record: " + file + " **."); 
				}
				else if (retCode == -4)
				{
					listView1.Items.Add ("** ERROR Invalid Detail record: " + file + " **."); 
				}
				else if (retCode == -5)
				{
					listView1.Items.Add ("** ERROR Inserting Detail record: " + file + " **."); 
				}

				// Scrolls the list so the newest message is in view.
				listView1.EnsureVisible (listView1.Items.Count - 1);
			}

			if (fileCount == 0)
			{
				// The timestamp shows that a poll ran even when it found nothing.
				listView1.Items.Add ("No files found at: " + System.DateTime.Now.ToString());
			}
		}

		//**********************************************************************
		private void textBoxFrom_Enter(object sender, System.EventArgs e)
		{
			// Selecting the whole text on entry lets typing replace it, for example the default
			// "End".
			textBoxFrom.SelectionStart = 0;
			textBoxFrom.SelectionLength = textBoxFrom.Text.Length;
		}

		//**********************************************************************
		private void textBoxThru_Enter(object sender, System.EventArgs e)
		{
			textBoxThru.SelectionStart = 0;
			textBoxThru.SelectionLength = textBoxThru.Text.Length;
		}

		//**********************************************************************
		private void textBoxFrom_Click(object sender, System.EventArgs e)
		{
			// Clicking selects everything too, so a click does not leave a caret inside the old
			// value.
			textBoxFrom.SelectionStart = 0;
			textBoxFrom.SelectionLength = textBoxFrom.Text.Length;
		}

		//**********************************************************************
		private void textBoxThru_Click(object sender, System.EventArgs e)
		{
			textBoxThru.SelectionStart = 0;
			textBoxThru.SelectionLength = textBoxThru.Text.Length;
		}

		//**********************************************************************
		private void dataGVPlayers_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		//**********************************************************************
		private void comboBoxClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Loads a fresh DataSet for the chosen class, so every player in the new list starts
			// unticked.
			classID = comboBoxClass.SelectedValue.ToString();
			entrantsDS = dataDA.LoadEntrantsEX (classID);
			dataGVPlayers.DataSource = entrantsDS;
			dataGVPlayers.DataMember = entrantsDS.Tables["Players"].TableName;
			dataGVPlayers.ClearSelection ();
		}

		//**********************************************************************
		private void buttonSelectAll_Click(object sender, System.EventArgs e)
		{
			// Sets Selected on every player row. selectAllOn and the button text change only
			// inside the loop, so an empty table leaves them as they were.
			if (selectAllOn == false)
			{
				foreach (DataRow dr in  entrantsDS.Tables["Players"].Rows)
				{
					dr["Selected"] = 1;
					buttonSelectAll.Text = "Unselect All";
					selectAllOn = true;
				}
			}
			else
			{
				foreach (DataRow dr in  entrantsDS.Tables["Players"].Rows)
				{
					dr["Selected"] = 0;
					buttonSelectAll.Text = "Select All";
					selectAllOn = false;
				}
			}

			// Redraws the grid so that the changed ticks show.
			dataGVPlayers.Refresh();
		}
	}
}
