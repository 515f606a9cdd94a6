/*
 * Holds two read-only records used for tournament data: an entrant with ID, first and last names
 * and class, and a tournament class with sanction, ID, handicap, shoe count, high percent and
 * display name. Each record is filled once by its constructor and exposes only getters, so its
 * values cannot change after it is built.
 */
namespace HSScoreKeeper
{
    class Entrants
    {
        #region data members
        private string playerID;
        private string firstName;
        private string lastName;
        private string classID;
        #endregion

        /// <summary>
        /// Arguments are stored as given, with no checks, so null or empty values pass through
        /// unchanged.
        /// </summary>
        public Entrants(string PlayerID, string FirstName, string LastName, string ClassID)
        {
            playerID = PlayerID;
            firstName = FirstName;
            lastName = LastName;
            classID = ClassID;
        }

        public string PlayerID
        {
            get { return playerID; }
        }

        public string LastName
        {
            get { return lastName; }
        }

        public string FirstName
        {
            get { return firstName; }
        }

        /// <summary>
        /// Built on each read as last name, comma, first name: "Smith" and "Ann" give "Smith, Ann".
        /// </summary>
        public string LegalName
        {
            get { return lastName + ", " + firstName; }
        }

        public string ClassID
        {
            get { return classID; }
        }
    }

    public class TournamentClasses
    {
        #region data members
        private string sanctionID;
        private string classID;
        private int handicap;
        private int shoes;
        private float highPercent;
        private string className;
        #endregion

        /// <summary>
        /// HighPercent comes before Shoes in the argument list, unlike the field order, so callers
        /// must pass them in this order.
        /// </summary>
        public TournamentClasses(string SanctionID, string ClassID, int Handicap, float HighPercent, int Shoes, string ClassName)
        {
            sanctionID = SanctionID;
            classID = ClassID;
            handicap = Handicap;
            highPercent = HighPercent;
            shoes = Shoes;
            className = ClassName;
        }

        public string SanctionID
        {
            get { return sanctionID; }
        }

        public string ClassID
        {
            get { return classID; }
        }

        public string ClassName
        {
            get { return className; }
        }
        
        public int Handicap
        {
            get { return handicap; }
        }

        public int Shoes
        {
            get { return shoes; }
        }

        public float HighPercent
        {
            get { return highPercent; }
        }
    }
}
