using System;

namespace HSScoreKeeper
{
	/// <summary>
	/// What the main window needs of a scoreboard window, whichever of the three layouts
	/// RegConfig.ScoreboardMode picks.
	/// </summary>
	public interface IScoreboard : IDisposable
	{
		void Update(byte scoreSheetNumber, string p1LastName, string p1Score, string p1Ringers,
			string p2LastName, string p2Score, string p2Ringers, string shoes, string court, bool gameOver);
		void Reset(RegConfig regConfig);
		void Show();
	}
}
