/*
 * Splits games into upcoming and past; Upcoming is the default 0.
 */
namespace VALDATRO.Mobile.Common.Features.Games
{
    public enum GameDateType
    {
        Upcoming,
        Past
    }
}
