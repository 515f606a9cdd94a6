namespace HSScoreKeeper
{
    partial class Sync2Form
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
            this.dGVMachines = new System.Windows.Forms.DataGridView();
            this.RemoteLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Find = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Class = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Sync = new System.Windows.Forms.DataGridViewButtonColumn();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSaveClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dGVMachines)).BeginInit();
            this.SuspendLayout();
            // 
            // dGVMachines
            // 
            this.dGVMachines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGVMachines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVMachines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RemoteLocation,
            this.Find,
            this.Class,
            this.Sync});
            this.dGVMachines.Location = new System.Drawing.Point(0, 0);
            this.dGVMachines.Name = "dGVMachines";
            this.dGVMachines.RowHeadersWidth = 20;
            this.dGVMachines.Size = new System.Drawing.Size(579, 350);
            this.dGVMachines.TabIndex = 0;
            this.dGVMachines.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dGVMachines_RowsAdded);
            this.dGVMachines.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVMachines_CellContentClick);
            // 
            // RemoteLocation
            // 
            this.RemoteLocation.HeaderText = "Machine Path and Database";
            this.RemoteLocation.Name = "RemoteLocation";
            this.RemoteLocation.Width = 300;
            // 
            // Find
            // 
            this.Find.HeaderText = "Find";
            this.Find.Name = "Find";
            this.Find.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Find.Text = "...";
            this.Find.UseColumnTextForButtonValue = true;
            this.Find.Width = 30;
            // 
            // Class
            // 
            this.Class.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Class.HeaderText = "Class";
            this.Class.Name = "Class";
            this.Class.Width = 170;
            // 
            // Sync
            // 
            this.Sync.HeaderText = "Load";
            this.Sync.MinimumWidth = 35;
            this.Sync.Name = "Sync";
            this.Sync.Text = "Go";
            this.Sync.UseColumnTextForButtonValue = true;
            this.Sync.Width = 35;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(494, 362);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(73, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Cancel";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSaveClose
            // 
            this.buttonSaveClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveClose.Location = new System.Drawing.Point(417, 362);
            this.buttonSaveClose.Name = "buttonSaveClose";
            this.buttonSaveClose.Size = new System.Drawing.Size(71, 23);
            this.buttonSaveClose.TabIndex = 2;
            this.buttonSaveClose.Text = "OK";
            this.buttonSaveClose.UseVisualStyleBackColor = true;
            this.buttonSaveClose.Click += new System.EventHandler(this.buttonSaveClose_Click);
            // 
            // Sync2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 391);
            this.Controls.Add(this.buttonSaveClose);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dGVMachines);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Sync2Form";
            this.Text = "Load Stations";
            this.Load += new System.EventHandler(this.Sync2Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGVMachines)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dGVMachines;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonSaveClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemoteLocation;
        private System.Windows.Forms.DataGridViewButtonColumn Find;
        private System.Windows.Forms.DataGridViewComboBoxColumn Class;
        private System.Windows.Forms.DataGridViewButtonColumn Sync;
    }
}
