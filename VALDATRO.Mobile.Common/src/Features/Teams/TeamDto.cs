/*
 * Describes one team with its listing names, season, level, gender and grouping fields, plus a
 * favourite flag through IFavoritable. Clone returns a separate copy, and SchoolSportDto.Clone
 * uses it for each team.
 */
namespace VALDATRO.Mobile.Common.Features.Teams
{
    using VALDATRO.Mobile.Common.Features.Schools;

    public class TeamDto : IFavoritable
	{
		#region Auto Props

		public int ApiId { get; set; }
		public string ListName { get; set; }
        public string TypeName { get; set; }
        public string ShortName { get; set; }
        public string Season { get; set; }
        public string Level { get; set; }
        public string Gender { get; set; }
        public string Section { get; set; }
        public string Division { get; set; }
        public string League { get; set; }
        public bool IsLastRow { get; set; }
        public bool IsFavorited { get; set; }

		#endregion

        /// <summary>
        /// Copies each property one by one. All of them are ints, bools or strings, so the copy
        /// shares no mutable state with the original. A property added to TeamDto must also be
        /// added here, or clones will lose it.
        /// </summary>
        public TeamDto Clone()
        {
            return new TeamDto()
            {
                ApiId = this.ApiId,
                ListName = this.ListName,
                TypeName = this.TypeName,
                ShortName = this.ShortName,
                Season = this.Season,
                Level = this.Level,
                Gender = this.Gender,
                Section = this.Section,
                Division = this.Division,
                League = this.League,
                IsLastRow = this.IsLastRow,
                IsFavorited = this.IsFavorited
            };
        }
	}
}
