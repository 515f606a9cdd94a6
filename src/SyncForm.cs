using System;
using System.Collections;
using System.Windows.Forms;

namespace HSScoreKeeper
{
	public partial class SyncForm : Form
	{
		#region Variable Declarations

		private RegConfig		regConfig	=	null;
		private DataAccess		dataDA		=	null;
		private ArrayList		classesAL	=	null;

		#endregion

		#region --== INITIALIZATION ROUTINES ==--

		public SyncForm()
		{
			InitializeComponent();
		}

		public SyncForm( RegConfig RegConfig, DataAccess DataDA )
		{
			regConfig	=	RegConfig;
			dataDA		=	DataDA;

			InitializeComponent();
		}

		#endregion

		#region Button Events

		private void buttonYes_Click( object sender, EventArgs e )
		{
			this.DialogResult = DialogResult.Yes;
		}

		private void buttonNo_Click( object sender, EventArgs e )
		{
			this.DialogResult = DialogResult.No;
		}

		#endregion

		#region --== Miscellaneous Routines ==--

		private void SyncForm_Load( object sender, EventArgs e )
		{
			classesAL = dataDA.LoadClassesIncludeALL();

			// With an empty list the combo box gets no data source and stays without a selected
			// value.
			if( classesAL.Count > 0 )
			{
				comboBoxClass.DataSource	=	classesAL;
				comboBoxClass.DisplayMember	=	"ClassName";
				comboBoxClass.ValueMember	=	"ClassID";
			}
		}

		private void SyncForm_FormClosing( object sender, FormClosingEventArgs e )
		{
			if( this.DialogResult == DialogResult.Yes )
			{
				// Runs on every close, not only from the Yes button, so a Yes result set in code
				// also starts the download. SelectedValue is null when the list was empty or the
				// typed class matches none, and the download overwrites local data.
				if( comboBoxClass.SelectedValue == null )
				{
					MessageBox.Show( "Invalid Class" );
					e.Cancel = true;
					return;
				}
				dataDA.DownloadFromHost( comboBoxClass.SelectedValue.ToString() );
			}
		}

		#endregion
	}
}
