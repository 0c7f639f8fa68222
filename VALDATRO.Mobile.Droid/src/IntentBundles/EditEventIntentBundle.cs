/*
 * Immutable holder that pairs a team id with the game being edited. Both values are set once in
 * the constructor and exposed only through read-only properties.
 */
using VALDATRO.Mobile.Common.Features.Games;

namespace VALDATRO.Mobile.Droid.IntentBundles
{
    public class EditEventIntentBundle
    {
        int contextApiTeamId;
        GameDto game;

        public int ContextApiTeamId
        {
            get
            {
                return contextApiTeamId;
            }
        }

        public GameDto Game
        {
            get
            {
                return game;
            }
        }

        public EditEventIntentBundle (int contextApiTeamId, GameDto game)
        {
            this.game = game;
            this.contextApiTeamId = contextApiTeamId;
        }
    }
}
