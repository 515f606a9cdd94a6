namespace HSScoreKeeper
{
    public partial class AddGameForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxClass = new System.Windows.Forms.ComboBox();
            this.textBoxGame = new System.Windows.Forms.TextBox();
            this.textBoxCourt = new System.Windows.Forms.TextBox();
            this.comboBoxPlayerOne = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxPlayerTwo = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Class";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Game";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Court";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Player One";
            // 
            // comboBoxClass
            // 
            this.comboBoxClass.FormattingEnabled = true;
            this.comboBoxClass.Location = new System.Drawing.Point(73, 15);
            this.comboBoxClass.Name = "comboBoxClass";
            this.comboBoxClass.Size = new System.Drawing.Size(59, 21);
            this.comboBoxClass.TabIndex = 4;
            this.comboBoxClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxClass_SelectedIndexChanged);
            // 
            // textBoxGame
            // 
            this.textBoxGame.Location = new System.Drawing.Point(73, 78);
            this.textBoxGame.MaxLength = 3;
            this.textBoxGame.Name = "textBoxGame";
            this.textBoxGame.Size = new System.Drawing.Size(59, 20);
            this.textBoxGame.TabIndex = 6;
            // 
            // textBoxCourt
            // 
            this.textBoxCourt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxCourt.Location = new System.Drawing.Point(73, 45);
            this.textBoxCourt.MaxLength = 5;
            this.textBoxCourt.Name = "textBoxCourt";
            this.textBoxCourt.Size = new System.Drawing.Size(59, 20);
            this.textBoxCourt.TabIndex = 5;
            // 
            // comboBoxPlayerOne
            // 
            this.comboBoxPlayerOne.DropDownHeight = 200;
            this.comboBoxPlayerOne.FormattingEnabled = true;
            this.comboBoxPlayerOne.IntegralHeight = false;
            this.comboBoxPlayerOne.Location = new System.Drawing.Point(73, 108);
            this.comboBoxPlayerOne.Name = "comboBoxPlayerOne";
            this.comboBoxPlayerOne.Size = new System.Drawing.Size(192, 21);
            this.comboBoxPlayerOne.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Player Two";
            // 
            // comboBoxPlayerTwo
            // 
            this.comboBoxPlayerTwo.DropDownHeight = 200;
            this.comboBoxPlayerTwo.FormattingEnabled = true;
            this.comboBoxPlayerTwo.IntegralHeight = false;
            this.comboBoxPlayerTwo.Location = new System.Drawing.Point(73, 143);
            this.comboBoxPlayerTwo.Name = "comboBoxPlayerTwo";
            this.comboBoxPlayerTwo.Size = new System.Drawing.Size(192, 21);
            this.comboBoxPlayerTwo.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(84, 188);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(180, 188);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // AddGameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 233);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBoxPlayerTwo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxPlayerOne);
            this.Controls.Add(this.textBoxCourt);
            this.Controls.Add(this.textBoxGame);
            this.Controls.Add(this.comboBoxClass);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddGameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Game";
            this.Load += new System.EventHandler(this.AddGameForm_Load);
            this.Shown += new System.EventHandler(this.AddGameForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxClass;
        private System.Windows.Forms.TextBox textBoxGame;
        private System.Windows.Forms.TextBox textBoxCourt;
        private System.Windows.Forms.ComboBox comboBoxPlayerOne;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxPlayerTwo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
