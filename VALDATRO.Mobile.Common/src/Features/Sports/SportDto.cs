/*
 * Minimal sport record with an id, a name and a favourite flag through IFavoritable; the school
 * sport DTOs extend it.
 */
namespace VALDATRO.Mobile.Common.Features.Sports
{
    public class SportDto : IFavoritable
	{
		#region Auto Props

		public int Id { get; set; }
		public string Name { get; set; }
		public bool IsFavorited { get; set; }

		#endregion
	}
}
