/*
 * Lets the user add one game. Load binds the class list; each class selection reloads both player
 * lists with that class's entrants. OK checks the inputs and passes them to dataDA.AddGame,
 * together with the host database flag. Any failed check or duplicate result leaves the form open,
 * and it closes with OK only when AddGame returns neither 1 nor 2.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace HSScoreKeeper
{
    public partial class AddGameForm : Form
    {
        private RegConfig regConfig = null;
        private DataAccess dataDA = null;
        ArrayList classesAL = null;
        ArrayList entrantsAL1 = null;
        ArrayList entrantsAL2 = null;
        /// <summary>
        /// Set in Load, true only when regConfig.UsingHostDB is exactly 1; passed as AddGame's
        /// first argument.
        /// </summary>
        bool remoteHostOn = false;
        /// <summary>
        /// Last AddGame return code; 1 and 2 mean the game already exists on the local or the host
        /// database.
        /// </summary>
        int result = 0;

        public AddGameForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load and the handlers dereference regConfig and dataDA, so the form must be built
        /// through this constructor before it is shown.
        /// </summary>
        public AddGameForm(RegConfig RegConfig, DataAccess DataDA)
        {
            regConfig = RegConfig;
            dataDA = DataDA;

            InitializeComponent();
        }

        private void AddGameForm_Load(object sender, EventArgs e)
        {
            classesAL = dataDA.LoadClasses();
            comboBoxClass.DisplayMember = "ClassID";
            comboBoxClass.ValueMember = "ClassID";
            // DisplayMember and ValueMember are set before DataSource, so when binding selects the
            // first class, comboBoxClass.Text already shows a ClassID for the entrant lookup.
            comboBoxClass.DataSource = classesAL;

            if (regConfig.UsingHostDB == 1)
            {
                remoteHostOn = true;
            }
            else
            {
                remoteHostOn = false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Int32 gameNumber;

            bool validGame = Int32.TryParse(textBoxGame.Text, out gameNumber);

            if (!validGame)
            {
                MessageBox.Show("Invalid Game Number");
                return;
            }

            if (textBoxCourt.Text.Trim().Length == 0)
            {
                MessageBox.Show("Invalid Court");
                return;
            }

            if (comboBoxPlayerOne.SelectedValue == null || comboBoxPlayerTwo.SelectedValue == null)
            {
                MessageBox.Show("Invalid Player");
                return;
            }

            // Player IDs are compared ignoring case, so IDs that differ only in letter case count
            // as the same player.
            if (String.Compare(comboBoxPlayerOne.SelectedValue.ToString(), comboBoxPlayerTwo.SelectedValue.ToString(), true) == 0)
            {
                MessageBox.Show("Player One and Player Two cannot be the same");
                return;
            }

            result = dataDA.AddGame(remoteHostOn, comboBoxClass.Text, textBoxCourt.Text.Trim(), gameNumber, comboBoxPlayerOne.SelectedValue.ToString(), comboBoxPlayerTwo.SelectedValue.ToString());

            if (result == 1)
            {
                MessageBox.Show("Game already exists for that Class, Court and Game Number on local Database");
                return;
            }

            if (result == 2)
            {
                MessageBox.Show("Game already exists for that Class, Court and Game Number on host Database");
                return;
            }

            // Setting DialogResult closes the modal form; every early return above keeps it open
            // for correction.
            this.DialogResult = DialogResult.OK;
        }
        
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void comboBoxClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each player combo gets its own list, because binding both to one list would tie
            // their selections together.
            entrantsAL1 = dataDA.LoadEntrantsEXPACER(comboBoxClass.Text.Trim());
            entrantsAL2 = dataDA.LoadEntrantsEXPACER(comboBoxClass.Text.Trim());

            comboBoxPlayerOne.DataSource = entrantsAL1;
            comboBoxPlayerOne.DisplayMember = "LegalName";
            comboBoxPlayerOne.ValueMember = "PlayerID";

            comboBoxPlayerTwo.DataSource = entrantsAL2;
            comboBoxPlayerTwo.DisplayMember = "LegalName";
            comboBoxPlayerTwo.ValueMember = "PlayerID";
        }

        private void AddGameForm_Shown(object sender, EventArgs e)
        {
            textBoxCourt.Text = "";
            textBoxGame.Text = "";
        }

     }
}
