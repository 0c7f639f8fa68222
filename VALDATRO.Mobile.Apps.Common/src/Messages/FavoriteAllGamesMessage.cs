/*
 * Message stating whether every game is favorited; the value is set through the constructor.
 */
using VALDATRO.Mobile.Common.Features.Games;
namespace VALDATRO.Mobile.Apps.Common.Messages;



public class FavoriteAllGamesMessage
{
    public bool IsAllFavorited { get; set; }

    public FavoriteAllGamesMessage(bool isAllFavorited)
    {
        IsAllFavorited = isAllFavorited;
    }
}
