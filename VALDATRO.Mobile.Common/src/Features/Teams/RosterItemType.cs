/*
 * Roster entry kind, player or coach; Player is the default 0.
 */
namespace VALDATRO.Mobile.Common.Features.Teams
{
    public enum RosterItemType
    {
        Player,
        Coach
    }
}
