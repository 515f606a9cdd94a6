/*
 * Lets the user keep a list of station database paths, send tournament information to any of them,
 * and save the list. On load, the form reads registry values Station1 through Station36 into the
 * grid and fetches the class list from dataDA. Each time rows are added, the Class combo column is
 * bound to that list. Find picks an Access file, Go calls SyncStation with the row's class and
 * path, and OK rewrites the stored paths from the grid. Load uses dataDA, so the form needs the
 * two-argument constructor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HSScoreKeeper
{
    public partial class Sync2Form : Form
    {
        #region data members
        RegConfig regConfig = null;
        DataAccess dataDA = null;
        /// <summary>
        /// Filled on load before any stored rows are added, because the RowsAdded handler binds
        /// this list as the Class column's data source.
        /// </summary>
        private System.Collections.ArrayList classesAL = null;
        #endregion 

        public Sync2Form()
        {
            InitializeComponent();
        }

        public Sync2Form(RegConfig RegConfig, DataAccess DataDA)
        {
            regConfig = RegConfig;
            dataDA = DataDA;

            InitializeComponent();
        }

        private void Sync2Form_Load(object sender, EventArgs e)
        {
            DataGridViewTextBoxCell dGVTBC_remote = null;
            DataGridViewRow dgvRow = null;
            RegistryKey rk = null;
            string path = null;
            int i = 0;
            
            //clear the machines grid
            dGVMachines.Rows.Clear();

            // Fetched before the stored rows are added below, since each added row raises
            // RowsAdded, which binds this list.
            classesAL = dataDA.LoadClassesIncludeALL();

            //Load the past machine connections if any using the Window's registry
            rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Dalretor\HSScorekeeper", false);
            // With no key yet, an empty one is created, so the grid stays empty and the OK handler
            // can open the key later.
            if (rk == null)
            {
                Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Dalretor\HSScorekeeper").Close();
            }
            else
            {
                // Slots run from Station1 to Station36; a missing slot is skipped rather than
                // ending the scan.
                i = 1;
                while (i < 37)
                {
                    path = (string)rk.GetValue("Station" + Convert.ToString(i));

                    if (path != null)
                    {
                        dGVTBC_remote = new DataGridViewTextBoxCell();
                        dGVTBC_remote.Value = path;

                        dgvRow = new DataGridViewRow();
                        dgvRow.Cells.Add(dGVTBC_remote);

                        dGVMachines.Rows.Add(dgvRow);
                    }

                    i++;
                }
            }

            if (rk != null)
            {
                rk.Close();
            }
        }

        private void dGVMachines_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The cell's owning column is the same object for every row, so this rebinding repeats
            // the same settings. A Class cell with no value shows as All Classes.
            DataGridViewComboBoxColumn classDGVCB = (DataGridViewComboBoxColumn)dGVMachines.Rows[e.RowIndex].Cells["Class"].OwningColumn;
            classDGVCB.DataSource = classesAL;
            classDGVCB.DisplayMember = "ClassName";
            classDGVCB.ValueMember = "ClassID";
            classDGVCB.DefaultCellStyle.NullValue = "All Classes";
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void dGVMachines_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string classID = null;
            string remoteSource = null;
            OpenFileDialog ofg = null;

            //if find button pressed
            if (e.ColumnIndex == 1)
            {
                // Column 1 is the Find button.
                ofg = new OpenFileDialog();
                ofg.Filter = "Access Files (*.mdb; *.accdb)|*.mdb; *.accdb";
                ofg.ShowDialog();

                // Cancelling the dialog leaves FileName empty, so the grid is left as it was. A
                // path picked on the new row at the bottom goes into a row added for it.
                if (ofg.FileName.Trim() != "")
                {
                    if (dGVMachines.Rows[e.RowIndex].IsNewRow)
                    {
                        dGVMachines.Rows.Add();
                    }
                    dGVMachines.Rows[e.RowIndex].Cells[0].Value = ofg.FileName;
                }
            }
            else if (e.ColumnIndex == 3)
            {
                // Column 3 is the Go button. A Class cell left unset is sent as ALL, the case
                // shown as All Classes.
                if (dGVMachines.Rows[e.RowIndex].Cells[2].Value == null)
                {
                    classID = "ALL";
                }
                else
                {
                    classID = dGVMachines.Rows[e.RowIndex].Cells[2].Value.ToString();
                }

                if (dGVMachines.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    remoteSource = "";
                }
                else
                {
                    remoteSource = dGVMachines.Rows[e.RowIndex].Cells[0].Value.ToString();
                }

                // A row with no path sends nothing and shows no message.
                if (remoteSource != "")
                {
                    this.dataDA.SyncStation(classID, remoteSource);

                    MessageBox.Show("Tournament information has been sent to station");
                }
            }
        }

        private void buttonSaveClose_Click(object sender, EventArgs e)
        {
            RegistryKey rk = null;
            string path = null;
            int i = 0;

            //Load the past machine connections if any using the Window's registry
            rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Dalretor\HSScorekeeper", true);

            i = 1;

            //first delete any values that are currently saved so we can enter the new ones
            while (i < 37)
            {
                // All 36 slots are cleared first, so stations removed from the grid are not left
                // in the registry.
                path = (string)rk.GetValue("Station" + Convert.ToString(i));

                if (path != null)
                {
                    rk.DeleteValue("Station" + Convert.ToString(i));
                }

                i++;
            }

            //save existing to registry
            i = 0;
            // Non-blank rows are numbered from 1 in grid order, so gaps close up: rows holding A,
            // blank, B are saved as Station1 = A and Station2 = B.
            foreach (DataGridViewRow dgvr in dGVMachines.Rows)
            {
                // Empty cells, such as the new row at the bottom, are set to an empty string and
                // then skipped by the check below.
                if (dgvr.Cells[0].Value == null)
                {
                    //they clicked on a blank space so just go to next row
                    dgvr.Cells[0].Value = "";
                }

                if (Convert.ToString(dgvr.Cells[0].Value).Trim() != "")
                {
                    i++;

                    path = dgvr.Cells[0].Value.ToString();

                    rk.SetValue("Station" + Convert.ToString(i), path);
                }
            }

            rk.Close();

            DialogResult = DialogResult.OK;
        }
    }
}
