/*
 * Pairs a display string with an identifier; both are set only by the two-argument constructor and
 * exposed read-only.
 */
namespace HSScoreKeeper
{
    public class ControlLoader
    {
        private string display;
        private string id;

        /// <summary>
        /// Leaves both fields null, so Display and ID return null.
        /// </summary>
        public ControlLoader() 
        {
        }

        public ControlLoader(string Display, string ID)
        {
            this.display = Display;
            this.id = ID;
        }

        public string Display
        {
            get
            {
                return display;
            }
        }

        public string ID
        {
            get
            {
                return id;
            }
        }
    }
}
