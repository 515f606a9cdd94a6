namespace HSScoreKeeper
{
	partial class SyncForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.comboBoxClass = new System.Windows.Forms.ComboBox();
			this.labelClass = new System.Windows.Forms.Label();
			this.labelMessage = new System.Windows.Forms.Label();
			this.buttonYes = new System.Windows.Forms.Button();
			this.buttonNo = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// comboBoxClass
			// 
			this.comboBoxClass.FormattingEnabled = true;
			this.comboBoxClass.Location = new System.Drawing.Point( 50, 29 );
			this.comboBoxClass.Name = "comboBoxClass";
			this.comboBoxClass.Size = new System.Drawing.Size( 299, 21 );
			this.comboBoxClass.TabIndex = 0;
			// 
			// labelClass
			// 
			this.labelClass.AutoSize = true;
			this.labelClass.Location = new System.Drawing.Point( 12, 32 );
			this.labelClass.Name = "labelClass";
			this.labelClass.Size = new System.Drawing.Size( 32, 13 );
			this.labelClass.TabIndex = 1;
			this.labelClass.Text = "Class";
			// 
			// labelMessage
			// 
			this.labelMessage.Location = new System.Drawing.Point( 47, 70 );
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size( 302, 35 );
			this.labelMessage.TabIndex = 2;
			this.labelMessage.Text = "This will download tournament information from the main host computer and overwrite local data.";
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonYes
			// 
			this.buttonYes.Location = new System.Drawing.Point( 120, 148 );
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.Size = new System.Drawing.Size( 75, 23 );
			this.buttonYes.TabIndex = 3;
			this.buttonYes.Text = "Yes";
			this.buttonYes.UseVisualStyleBackColor = true;
			this.buttonYes.Click += new System.EventHandler( this.buttonYes_Click );
			// 
			// buttonNo
			// 
			this.buttonNo.Location = new System.Drawing.Point( 201, 148 );
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.Size = new System.Drawing.Size( 75, 23 );
			this.buttonNo.TabIndex = 4;
			this.buttonNo.Text = "No";
			this.buttonNo.UseVisualStyleBackColor = true;
			this.buttonNo.Click += new System.EventHandler( this.buttonNo_Click );
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point( 47, 105 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 302, 27 );
			this.label1.TabIndex = 5;
			this.label1.Text = "Do you wish to continue?";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SyncForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 382, 183 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.buttonNo );
			this.Controls.Add( this.buttonYes );
			this.Controls.Add( this.labelMessage );
			this.Controls.Add( this.labelClass );
			this.Controls.Add( this.comboBoxClass );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SyncForm";
			this.Text = "Download From Host";
			this.Load += new System.EventHandler( this.SyncForm_Load );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.SyncForm_FormClosing );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ComboBox comboBoxClass;
		private System.Windows.Forms.Label labelClass;
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Button buttonYes;
		private System.Windows.Forms.Button buttonNo;
		private System.Windows.Forms.Label label1;
	}
}
