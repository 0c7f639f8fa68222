/*
 * Message telling the UI whether all games are favorited, passed in at construction.
 */
namespace VALDATRO.Mobile.Apps.Common.Messages;



public class FavoriteAllGamesUpdateUIMessage
{
    public bool IsAllFavorited { get; set; }

    public FavoriteAllGamesUpdateUIMessage(bool isAllFavorited)
    {
        IsAllFavorited = isAllFavorited;
    }
}
