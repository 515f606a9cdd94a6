/*
 * Holds one game's ID, scorekeeper, court and game number, set once by the constructor and then
 * only readable through getter-only properties.
 */
using System;

namespace HSScoreKeeper {
    public class RoundRobin {
        private int gameID;
        private String scoreKeeper;
        private String court;
        private Int16 gameNumber;

        /// <summary>
        /// Stores each argument as given without validation, so null or empty strings are kept and
        /// later returned by the properties.
        /// </summary>
        public RoundRobin(int GameID, String Scorekeeper, String Court, Int16 GameNumber) {
            gameID = GameID;
            scoreKeeper = Scorekeeper;
            court = Court;
            gameNumber = GameNumber;
        }

        public int GameID {
            get { return gameID; }
        }

        public String Scorekeeper {
            get { return scoreKeeper; }
        }

        public String Court {
            get { return court; }
        }

        public Int16 GameNumber {
            get { return gameNumber; }
        }
    }
}
