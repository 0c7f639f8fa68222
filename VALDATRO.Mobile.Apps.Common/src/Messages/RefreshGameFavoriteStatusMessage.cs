using System.Collections.Generic;

namespace VALDATRO.Mobile.Apps.Common.Messages;



/// <summary>
/// Carries a batch of favourite changes to the scoreboard cards on screen.
/// </summary>
public class RefreshGameFavoriteStatusMessage
{
    public List<RefreshSingleGameStatusMessage> Messages { get; set; }
}
