/*
 * Contract for items carrying a settable favorite flag, such as GameDto.
 */
namespace VALDATRO.Mobile.Common.Features
{
    public interface IFavoritable
    {
        bool IsFavorited { get; set; }
    }
}
