/*
 * Message naming one game by API id and its favorite state; both are set by the constructor and
 * can still be changed afterwards.
 */
using VALDATRO.Mobile.Apps.Common.Preferences;

namespace VALDATRO.Mobile.Apps.Common.Messages;



public class RefreshSingleGameStatusMessage

{
    public int ApiGameId { get; set; }
    public bool IsFavorited { get; set; }

    public RefreshSingleGameStatusMessage(int apiGameId, bool isFavorited)
    {
        this.ApiGameId = apiGameId;
        this.IsFavorited = isFavorited;
    }

}
