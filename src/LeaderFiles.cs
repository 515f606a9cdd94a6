namespace HSScoreKeeper
{
    /// <summary>
    /// One page of the leader board rotation, as read from a tag of LeaderBoardTemplate.html.
    /// Refresh and Duration are in seconds; the values are fixed at construction. Only pages whose
    /// display flag is "Y" are made, so the flag itself is not kept.
    /// </summary>
    public class LeaderFiles
    {
        private string fileName;
        private int refresh;
        private int duration;

        public LeaderFiles(string FileName, string Display, int Refresh, int Duration)
        {
            this.fileName = FileName;
            this.refresh = Refresh;
            this.duration = Duration;
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
        }

        public int Refresh
        {
            get
            {
                return refresh;
            }
        }

        public int Duration
        {
            get
            {
                return duration;
            }
        }
    }
}
