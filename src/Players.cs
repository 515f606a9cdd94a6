/*
 * Carries one game's two players between the score sheet and DataAccess as plain settable
 * properties with no checks, so any value, negative or null, is kept as given. ScoreSheetPanel
 * gets an instance from LoadPlayers, hands it to LoadScoresheet on each refresh, reads names and
 * totals from it for the scoreboard, and passes it to the posting calls when Game Over is pressed.
 */
namespace HSScoreKeeper
{
    /// <summary>
    /// The two players of one game and their running totals. LoadPlayers fills the IDs, names and
    /// handicaps; LoadScoresheet fills the scores, ringers, doubles, dead count and shoes.
    /// </summary>
    public class Players
    {
        #region data members
        /// <summary>
        /// Player IDs are kept as text, not numbers.
        /// </summary>
        private string p1ID;
        private string p2ID;
        private string p1FirstName;
        private string p1LastName;
        private string p2FirstName;
        private string p2LastName;
        /// <summary>
        /// Handicaps are whole numbers as DataAccess supplies them; this class never applies them
        /// to the score.
        /// </summary>
        private int p1Handicap;
        private int p2Handicap;
        private int p1Score;
        private int p2Score;
        private int p1Ringers;
        private int p2Ringers;
        private int p1Doubles;
        private int p2Doubles;
        private int dead;
        private int shoes;
        #endregion

        public string P1ID
        {
            get { return p1ID; }
            set { p1ID = value; }
        }

        public string P2ID
        {
            get { return p2ID; }
            set { p2ID = value; }
        }

        public string P1FirstName
        {
            get { return p1FirstName; }
            set { p1FirstName = value; }
        }

        /// <summary>
        /// The scoreboard shows the last name; UpdateScoreboard adds its " &lt;" marker to a copy,
        /// so this value stays unchanged.
        /// </summary>
        public string P1LastName
        {
            get { return p1LastName; }
            set { p1LastName = value; }
        }

        public string P2FirstName
        {
            get { return p2FirstName; }
            set { p2FirstName = value; }
        }

        public string P2LastName
        {
            get { return p2LastName; }
            set { p2LastName = value; }
        }

        public int P1Handicap
        {
            get { return p1Handicap; }
            set { p1Handicap = value; }
        }

        public int P2Handicap
        {
            get { return p2Handicap; }
            set { p2Handicap = value; }
        }

        /// <summary>
        /// Turned into text with ToString before it goes to the scoreboard.
        /// </summary>
        public int P1Score
        {
            get { return p1Score; }
            set { p1Score = value; }
        }

        public int P2Score
        {
            get { return p2Score; }
            set { p2Score = value; }
        }

        public int P1Ringers
        {
            get { return p1Ringers; }
            set { p1Ringers = value; }
        }

        public int P2Ringers
        {
            get { return p2Ringers; }
            set { p2Ringers = value; }
        }

        public int P1Doubles
        {
            get { return p1Doubles; }
            set { p1Doubles = value; }
        }

        public int P2Doubles
        {
            get { return p2Doubles; }
            set { p2Doubles = value; }
        }

        /// <summary>
        /// Number of cancelled ringer pairs in the game.
        /// </summary>
        public int Dead
        {
            get { return dead; }
            set { dead = value; }
        }

        /// <summary>
        /// Sent to the scoreboard as the game's shoe count.
        /// </summary>
        public int Shoes
        {
            get { return shoes; }
            set { shoes = value; }
        }
    }
}
