/*
 * Bundles one user's favourite changes into a single command. Each MarkFavoriteDetailsDto names a
 * school, team, game or sport by nullable id and carries an IsFavorited flag. Items go in through
 * the Favorites list or through AddFavorite, and both reach the same list.
 */
namespace VALDATRO.Mobile.Common.Features.Favorites
{
    using System.Collections.Generic;
    using Torvevik.Core.Common.Commands;
    using Torvevik.Core.Common.Data;
    using Torvevik.Core.Common.Queries;
    using Torvevik.Core.Common.Validation;
    using VALDATRO.Mobile.Common.Features.Security;
    using VALDATRO.Mobile.Common.Features.Notifications;

    [Api]
    [IgnoreValidation]
    public class MarkFavoriteCommand : ICommand
    {
        private List<MarkFavoriteDetailsDto> favorites = new List<MarkFavoriteDetailsDto>();

        public int UserId { get; set; }

        public List<MarkFavoriteDetailsDto> Favorites 
        {
            get { return favorites; }
            // Null is swapped for an empty list, so Favorites and AddFavorite never see null.
            set { favorites = value ?? new List<MarkFavoriteDetailsDto>(); } 
        }

        public void AddFavorite(MarkFavoriteDetailsDto fav)
        {
            Favorites.Add(fav);
        }
    }

    public class MarkFavoriteDetailsDto
    {
        /// <summary>
        /// Each id is nullable, so one DTO can name any mix of school, team, game and sport.
        /// </summary>
        public int? SchoolApiId { get; set; }
        public int? TeamApiId { get; set; }
        public int? GameApiId { get; set; }
        public int? SportId { get; set; }
        public bool IsFavorited { get; set; }
    }
}
