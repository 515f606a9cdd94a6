namespace HSScoreKeeper
{
    partial class ScoreboardForm2
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DisplayPanel = new System.Windows.Forms.TableLayoutPanel();
            this.p2s3Score = new System.Windows.Forms.TextBox();
            this.p2s2Score = new System.Windows.Forms.TextBox();
            this.p2s1Score = new System.Windows.Forms.TextBox();
            this.p1s3Score = new System.Windows.Forms.TextBox();
            this.p1s2Score = new System.Windows.Forms.TextBox();
            this.p1s1Score = new System.Windows.Forms.TextBox();
            this.p1s4Score = new System.Windows.Forms.TextBox();
            this.p2s4Score = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.s1Shoes = new System.Windows.Forms.TextBox();
            this.p2s1Name = new System.Windows.Forms.TextBox();
            this.p1s1Name = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.s2Shoes = new System.Windows.Forms.TextBox();
            this.p2s2Name = new System.Windows.Forms.TextBox();
            this.p1s2Name = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.s3Shoes = new System.Windows.Forms.TextBox();
            this.p2s3Name = new System.Windows.Forms.TextBox();
            this.p1s3Name = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.s4Shoes = new System.Windows.Forms.TextBox();
            this.p2s4Name = new System.Windows.Forms.TextBox();
            this.p1s4Name = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.DisplayPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // DisplayPanel
            // 
            this.DisplayPanel.BackColor = System.Drawing.Color.Black;
            this.DisplayPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.DisplayPanel.ColumnCount = 3;
            this.DisplayPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.DisplayPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.DisplayPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.DisplayPanel.Controls.Add(this.p2s3Score, 2, 2);
            this.DisplayPanel.Controls.Add(this.p2s2Score, 2, 1);
            this.DisplayPanel.Controls.Add(this.p2s1Score, 2, 0);
            this.DisplayPanel.Controls.Add(this.p1s3Score, 1, 2);
            this.DisplayPanel.Controls.Add(this.p1s2Score, 1, 1);
            this.DisplayPanel.Controls.Add(this.p1s1Score, 1, 0);
            this.DisplayPanel.Controls.Add(this.p1s4Score, 1, 3);
            this.DisplayPanel.Controls.Add(this.p2s4Score, 2, 3);
            this.DisplayPanel.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.DisplayPanel.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.DisplayPanel.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.DisplayPanel.Controls.Add(this.tableLayoutPanel4, 0, 3);
            this.DisplayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplayPanel.Location = new System.Drawing.Point(0, 0);
            this.DisplayPanel.Name = "DisplayPanel";
            this.DisplayPanel.RowCount = 4;
            this.DisplayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DisplayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DisplayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DisplayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.DisplayPanel.Size = new System.Drawing.Size(795, 514);
            this.DisplayPanel.TabIndex = 0;
            // 
            // p2s3Score
            // 
            this.p2s3Score.BackColor = System.Drawing.Color.Black;
            this.p2s3Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s3Score.ForeColor = System.Drawing.Color.Lime;
            this.p2s3Score.Location = new System.Drawing.Point(533, 261);
            this.p2s3Score.Multiline = true;
            this.p2s3Score.Name = "p2s3Score";
            this.p2s3Score.ReadOnly = true;
            this.p2s3Score.Size = new System.Drawing.Size(257, 120);
            this.p2s3Score.TabIndex = 0;
            this.p2s3Score.TabStop = false;
            this.p2s3Score.Tag = "Score";
            this.p2s3Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p2s2Score
            // 
            this.p2s2Score.BackColor = System.Drawing.Color.Black;
            this.p2s2Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s2Score.ForeColor = System.Drawing.Color.Cyan;
            this.p2s2Score.Location = new System.Drawing.Point(533, 133);
            this.p2s2Score.Multiline = true;
            this.p2s2Score.Name = "p2s2Score";
            this.p2s2Score.ReadOnly = true;
            this.p2s2Score.Size = new System.Drawing.Size(257, 120);
            this.p2s2Score.TabIndex = 0;
            this.p2s2Score.TabStop = false;
            this.p2s2Score.Tag = "Score";
            this.p2s2Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p2s1Score
            // 
            this.p2s1Score.BackColor = System.Drawing.Color.Black;
            this.p2s1Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s1Score.ForeColor = System.Drawing.Color.Yellow;
            this.p2s1Score.Location = new System.Drawing.Point(533, 5);
            this.p2s1Score.Multiline = true;
            this.p2s1Score.Name = "p2s1Score";
            this.p2s1Score.ReadOnly = true;
            this.p2s1Score.Size = new System.Drawing.Size(257, 120);
            this.p2s1Score.TabIndex = 0;
            this.p2s1Score.TabStop = false;
            this.p2s1Score.Tag = "Score";
            this.p2s1Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p1s3Score
            // 
            this.p1s3Score.BackColor = System.Drawing.Color.Black;
            this.p1s3Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s3Score.ForeColor = System.Drawing.Color.Lime;
            this.p1s3Score.Location = new System.Drawing.Point(269, 261);
            this.p1s3Score.Multiline = true;
            this.p1s3Score.Name = "p1s3Score";
            this.p1s3Score.ReadOnly = true;
            this.p1s3Score.Size = new System.Drawing.Size(256, 120);
            this.p1s3Score.TabIndex = 0;
            this.p1s3Score.TabStop = false;
            this.p1s3Score.Tag = "Score";
            this.p1s3Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p1s2Score
            // 
            this.p1s2Score.BackColor = System.Drawing.Color.Black;
            this.p1s2Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s2Score.ForeColor = System.Drawing.Color.Cyan;
            this.p1s2Score.Location = new System.Drawing.Point(269, 133);
            this.p1s2Score.Multiline = true;
            this.p1s2Score.Name = "p1s2Score";
            this.p1s2Score.ReadOnly = true;
            this.p1s2Score.Size = new System.Drawing.Size(256, 120);
            this.p1s2Score.TabIndex = 0;
            this.p1s2Score.TabStop = false;
            this.p1s2Score.Tag = "Score";
            this.p1s2Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p1s1Score
            // 
            this.p1s1Score.BackColor = System.Drawing.Color.Black;
            this.p1s1Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s1Score.ForeColor = System.Drawing.Color.Yellow;
            this.p1s1Score.Location = new System.Drawing.Point(269, 5);
            this.p1s1Score.Multiline = true;
            this.p1s1Score.Name = "p1s1Score";
            this.p1s1Score.ReadOnly = true;
            this.p1s1Score.Size = new System.Drawing.Size(256, 120);
            this.p1s1Score.TabIndex = 0;
            this.p1s1Score.TabStop = false;
            this.p1s1Score.Tag = "Score";
            this.p1s1Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // p1s4Score
            // 
            this.p1s4Score.BackColor = System.Drawing.Color.Black;
            this.p1s4Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s4Score.ForeColor = System.Drawing.Color.Magenta;
            this.p1s4Score.Location = new System.Drawing.Point(269, 389);
            this.p1s4Score.Multiline = true;
            this.p1s4Score.Name = "p1s4Score";
            this.p1s4Score.ReadOnly = true;
            this.p1s4Score.Size = new System.Drawing.Size(256, 120);
            this.p1s4Score.TabIndex = 0;
            this.p1s4Score.TabStop = false;
            this.p1s4Score.Tag = "Score";
            this.p1s4Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.p1s4Score.TextChanged += new System.EventHandler(this.p1s4Score_TextChanged);
            // 
            // p2s4Score
            // 
            this.p2s4Score.BackColor = System.Drawing.Color.Black;
            this.p2s4Score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s4Score.ForeColor = System.Drawing.Color.Magenta;
            this.p2s4Score.Location = new System.Drawing.Point(533, 389);
            this.p2s4Score.Multiline = true;
            this.p2s4Score.Name = "p2s4Score";
            this.p2s4Score.ReadOnly = true;
            this.p2s4Score.Size = new System.Drawing.Size(257, 120);
            this.p2s4Score.TabIndex = 0;
            this.p2s4Score.TabStop = false;
            this.p2s4Score.Tag = "Score";
            this.p2s4Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.s1Shoes, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.p2s1Name, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.p1s1Name, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(256, 120);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // s1Shoes
            // 
            this.s1Shoes.BackColor = System.Drawing.Color.Black;
            this.s1Shoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.s1Shoes.ForeColor = System.Drawing.Color.Yellow;
            this.s1Shoes.Location = new System.Drawing.Point(3, 82);
            this.s1Shoes.Multiline = true;
            this.s1Shoes.Name = "s1Shoes";
            this.s1Shoes.ReadOnly = true;
            this.s1Shoes.Size = new System.Drawing.Size(250, 35);
            this.s1Shoes.TabIndex = 0;
            this.s1Shoes.TabStop = false;
            this.s1Shoes.Tag = "ShoesRingers";
            // 
            // p2s1Name
            // 
            this.p2s1Name.BackColor = System.Drawing.Color.Black;
            this.p2s1Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s1Name.ForeColor = System.Drawing.Color.Yellow;
            this.p2s1Name.Location = new System.Drawing.Point(3, 42);
            this.p2s1Name.Multiline = true;
            this.p2s1Name.Name = "p2s1Name";
            this.p2s1Name.ReadOnly = true;
            this.p2s1Name.Size = new System.Drawing.Size(250, 34);
            this.p2s1Name.TabIndex = 0;
            this.p2s1Name.TabStop = false;
            this.p2s1Name.Tag = "PlayerName";
            // 
            // p1s1Name
            // 
            this.p1s1Name.BackColor = System.Drawing.Color.Black;
            this.p1s1Name.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.p1s1Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s1Name.ForeColor = System.Drawing.Color.Yellow;
            this.p1s1Name.Location = new System.Drawing.Point(3, 3);
            this.p1s1Name.Multiline = true;
            this.p1s1Name.Name = "p1s1Name";
            this.p1s1Name.ReadOnly = true;
            this.p1s1Name.Size = new System.Drawing.Size(250, 33);
            this.p1s1Name.TabIndex = 0;
            this.p1s1Name.TabStop = false;
            this.p1s1Name.Tag = "PlayerName";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.s2Shoes, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.p2s2Name, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.p1s2Name, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 133);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(256, 120);
            this.tableLayoutPanel2.TabIndex = 21;
            // 
            // s2Shoes
            // 
            this.s2Shoes.BackColor = System.Drawing.Color.Black;
            this.s2Shoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.s2Shoes.ForeColor = System.Drawing.Color.Cyan;
            this.s2Shoes.Location = new System.Drawing.Point(3, 82);
            this.s2Shoes.Multiline = true;
            this.s2Shoes.Name = "s2Shoes";
            this.s2Shoes.ReadOnly = true;
            this.s2Shoes.Size = new System.Drawing.Size(250, 35);
            this.s2Shoes.TabIndex = 0;
            this.s2Shoes.TabStop = false;
            this.s2Shoes.Tag = "ShoesRingers";
            // 
            // p2s2Name
            // 
            this.p2s2Name.BackColor = System.Drawing.Color.Black;
            this.p2s2Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s2Name.ForeColor = System.Drawing.Color.Cyan;
            this.p2s2Name.Location = new System.Drawing.Point(3, 42);
            this.p2s2Name.Multiline = true;
            this.p2s2Name.Name = "p2s2Name";
            this.p2s2Name.ReadOnly = true;
            this.p2s2Name.Size = new System.Drawing.Size(250, 34);
            this.p2s2Name.TabIndex = 0;
            this.p2s2Name.TabStop = false;
            this.p2s2Name.Tag = "PlayerName";
            // 
            // p1s2Name
            // 
            this.p1s2Name.BackColor = System.Drawing.Color.Black;
            this.p1s2Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s2Name.ForeColor = System.Drawing.Color.Cyan;
            this.p1s2Name.Location = new System.Drawing.Point(3, 3);
            this.p1s2Name.Multiline = true;
            this.p1s2Name.Name = "p1s2Name";
            this.p1s2Name.ReadOnly = true;
            this.p1s2Name.Size = new System.Drawing.Size(250, 33);
            this.p1s2Name.TabIndex = 0;
            this.p1s2Name.TabStop = false;
            this.p1s2Name.Tag = "PlayerName";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.s3Shoes, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.p2s3Name, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.p1s3Name, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 261);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(256, 120);
            this.tableLayoutPanel3.TabIndex = 22;
            // 
            // s3Shoes
            // 
            this.s3Shoes.BackColor = System.Drawing.Color.Black;
            this.s3Shoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.s3Shoes.ForeColor = System.Drawing.Color.Lime;
            this.s3Shoes.Location = new System.Drawing.Point(3, 82);
            this.s3Shoes.Multiline = true;
            this.s3Shoes.Name = "s3Shoes";
            this.s3Shoes.ReadOnly = true;
            this.s3Shoes.Size = new System.Drawing.Size(250, 35);
            this.s3Shoes.TabIndex = 0;
            this.s3Shoes.TabStop = false;
            this.s3Shoes.Tag = "ShoesRingers";
            // 
            // p2s3Name
            // 
            this.p2s3Name.BackColor = System.Drawing.Color.Black;
            this.p2s3Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s3Name.ForeColor = System.Drawing.Color.Lime;
            this.p2s3Name.Location = new System.Drawing.Point(3, 42);
            this.p2s3Name.Multiline = true;
            this.p2s3Name.Name = "p2s3Name";
            this.p2s3Name.ReadOnly = true;
            this.p2s3Name.Size = new System.Drawing.Size(250, 34);
            this.p2s3Name.TabIndex = 0;
            this.p2s3Name.TabStop = false;
            this.p2s3Name.Tag = "PlayerName";
            // 
            // p1s3Name
            // 
            this.p1s3Name.BackColor = System.Drawing.Color.Black;
            this.p1s3Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s3Name.ForeColor = System.Drawing.Color.Lime;
            this.p1s3Name.Location = new System.Drawing.Point(3, 3);
            this.p1s3Name.Multiline = true;
            this.p1s3Name.Name = "p1s3Name";
            this.p1s3Name.ReadOnly = true;
            this.p1s3Name.Size = new System.Drawing.Size(250, 33);
            this.p1s3Name.TabIndex = 0;
            this.p1s3Name.TabStop = false;
            this.p1s3Name.Tag = "PlayerName";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.s4Shoes, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.p2s4Name, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.p1s4Name, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(5, 389);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(256, 120);
            this.tableLayoutPanel4.TabIndex = 23;
            // 
            // s4Shoes
            // 
            this.s4Shoes.BackColor = System.Drawing.Color.Black;
            this.s4Shoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.s4Shoes.ForeColor = System.Drawing.Color.Magenta;
            this.s4Shoes.Location = new System.Drawing.Point(3, 82);
            this.s4Shoes.Multiline = true;
            this.s4Shoes.Name = "s4Shoes";
            this.s4Shoes.ReadOnly = true;
            this.s4Shoes.Size = new System.Drawing.Size(250, 35);
            this.s4Shoes.TabIndex = 0;
            this.s4Shoes.TabStop = false;
            this.s4Shoes.Tag = "ShoesRingers";
            // 
            // p2s4Name
            // 
            this.p2s4Name.BackColor = System.Drawing.Color.Black;
            this.p2s4Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2s4Name.ForeColor = System.Drawing.Color.Magenta;
            this.p2s4Name.Location = new System.Drawing.Point(3, 42);
            this.p2s4Name.Multiline = true;
            this.p2s4Name.Name = "p2s4Name";
            this.p2s4Name.ReadOnly = true;
            this.p2s4Name.Size = new System.Drawing.Size(250, 34);
            this.p2s4Name.TabIndex = 0;
            this.p2s4Name.TabStop = false;
            this.p2s4Name.Tag = "PlayerName";
            // 
            // p1s4Name
            // 
            this.p1s4Name.BackColor = System.Drawing.Color.Black;
            this.p1s4Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1s4Name.ForeColor = System.Drawing.Color.Magenta;
            this.p1s4Name.Location = new System.Drawing.Point(3, 3);
            this.p1s4Name.Multiline = true;
            this.p1s4Name.Name = "p1s4Name";
            this.p1s4Name.ReadOnly = true;
            this.p1s4Name.Size = new System.Drawing.Size(250, 33);
            this.p1s4Name.TabIndex = 0;
            this.p1s4Name.TabStop = false;
            this.p1s4Name.Tag = "PlayerName";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 800;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ScoreboardForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 514);
            this.Controls.Add(this.DisplayPanel);
            this.Name = "ScoreboardForm2";
            this.Text = "Scoreboard";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormDisplay_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDisplay_FormClosing);
            this.DisplayPanel.ResumeLayout(false);
            this.DisplayPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel DisplayPanel;
        private System.Windows.Forms.TextBox p1s1Score;
        private System.Windows.Forms.TextBox p2s3Score;
        private System.Windows.Forms.TextBox p2s2Score;
        private System.Windows.Forms.TextBox p2s1Score;
        private System.Windows.Forms.TextBox p1s3Score;
        private System.Windows.Forms.TextBox p1s2Score;
        private System.Windows.Forms.TextBox p1s4Score;
        private System.Windows.Forms.TextBox p2s4Score;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox s1Shoes;
        private System.Windows.Forms.TextBox p2s1Name;
        private System.Windows.Forms.TextBox p1s1Name;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox s2Shoes;
        private System.Windows.Forms.TextBox p2s2Name;
        private System.Windows.Forms.TextBox p1s2Name;
        private System.Windows.Forms.TextBox s3Shoes;
        private System.Windows.Forms.TextBox p2s3Name;
        private System.Windows.Forms.TextBox p1s3Name;
        private System.Windows.Forms.TextBox s4Shoes;
        private System.Windows.Forms.TextBox p2s4Name;
        private System.Windows.Forms.TextBox p1s4Name;
    }
}
