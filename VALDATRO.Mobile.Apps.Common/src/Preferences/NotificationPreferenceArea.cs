/*
 * Enumerates the notification preference scopes: team or game.
 */
namespace VALDATRO.Mobile.Apps.Common.Preferences;



public enum NotificationPreferenceArea

{

    Team,

    Game

}
