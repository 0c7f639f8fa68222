using System.Collections.Generic;
using VALDATRO.Mobile.Apps.Common.Messages;

namespace VALDATRO.Mobile.Droid
{
	/// <summary>
	/// Carries a batch of favourite changes to the scoreboard cards on screen.
	/// </summary>
	public class RefreshGameFavoriteStatusMessage
	{
		public List<RefreshSingleGameStatusMessage> Messages { get; set; }
	}
}
