/*
 * Three kinds of game change; Edited is the default value 0.
 */
namespace VALDATRO.Mobile.Common.Features.Notifications
{
    public enum GameStatus
    {
        Edited,
        Postponed,
        Rescheduled
    }
}
