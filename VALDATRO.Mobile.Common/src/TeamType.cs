/*
 * Home or away side of a game; Home is the default value 0.
 */
namespace VALDATRO.Mobile.Common
{
    public enum TeamType
    {
        Home,
        Away
    }
    
}
