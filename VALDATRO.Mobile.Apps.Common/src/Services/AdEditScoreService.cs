/*
 * Validates two score strings typed by a user and turns them into an EditScoreCommand for a game.
 * IsValidScore must pass first, because GetEditCommand converts the strings with
 * Convert.ToDecimal, which throws on text that does not parse. Building the command also writes
 * the parsed scores back onto the GameDto passed in. The infraction lists are filtered through
 * InfractionsService before they are attached, along with the current credentials.
 */
using System.Text.RegularExpressions;
using System.Collections.Generic;
using VALDATRO.Mobile.Apps.Common.Security;
using VALDATRO.Mobile.Common.Features.Ad;
using VALDATRO.Mobile.Common.Features.Games;
using VALDATRO.Mobile.Common.Features.Infractions;
using Torvevik.Core.Mobile.Common.PlatformServices;
using System;
using System.Globalization;

namespace VALDATRO.Mobile.Apps.Common.Services
{
    public class AdEditScoreService
    {
        IAlertView AlertView;
        InfractionsService InfractionService;
        IUserProvider UserProvider;

        public AdEditScoreService()
        {
            AlertView = IoC.Container.GetInstance<IAlertView>();
            InfractionService = IoC.Container.GetInstance<InfractionsService>();
            UserProvider = IoC.Container.GetInstance<IUserProvider>();
        }

        /// <summary>
        /// Checks the home score first and only reaches the away score when the home score passes,
        /// so at most one alert is shown.
        /// </summary>
        public bool IsValidScore(string homeScore, string awayScore)
        {
            decimal outHome, outAway;
            // Accepts digits with an optional dot followed by one to three more digits: "12.5"
            // passes, while "12.3456", "-1", "1,000" and ".5" fail, even where TryParse alone
            // would accept them.
            Regex regex = new Regex("^[0-9]+(\\.[0-9]{1,3})?$");

            // TryParse reads the invariant culture, so the dot that the pattern allows is always the
            // decimal point.
            if (string.IsNullOrEmpty(homeScore) || !decimal.TryParse(homeScore, NumberStyles.Number, CultureInfo.InvariantCulture, out outHome) || !regex.IsMatch(homeScore))
            {
                AlertView.ShowError("Please enter a valid home score. Valid scores consist of numbers with up to 3 decimal places.", "OK");
                return false;
            }
            else if (string.IsNullOrEmpty(awayScore) || !decimal.TryParse(awayScore, NumberStyles.Number, CultureInfo.InvariantCulture, out outAway) || !regex.IsMatch(awayScore))
            {
                AlertView.ShowError("Please enter a valid away score. Valid scores consist of numbers with up to 3 decimal places.", "OK");
                return false;
            }

            return true;
        }

        public EditScoreCommand GetEditCommand(GameDto game, string homeScore, string awayScore, List<InfractionDto> homeInfractions, List<InfractionDto> awayInfractions)
        {
            // This changes the caller's game object. Rounding to 3 places leaves validated input
            // unchanged, and decimal keeps its scale, so "7.50" goes out as "7.50".
            game.HomeScoreDecimal = Math.Round(Convert.ToDecimal(homeScore, CultureInfo.InvariantCulture), 3);
            game.AwayScoreDecimal = Math.Round(Convert.ToDecimal(awayScore, CultureInfo.InvariantCulture), 3);

            // Score strings are formatted with the invariant culture, so the decimal point is
            // always a dot.
            return new EditScoreCommand()
            {
                GameApiId = game.ApiId,
                HomeTeamApiId = game.HomeTeamApiId,
                AwayTeamApiId = game.AwayTeamApiId,
                HomeSchoolApiId = game.HomeSchoolApiId,
                AwaySchoolApiId = game.AwaySchoolApiId,
                HomeScore = game.HomeScoreDecimal.Value.ToString(CultureInfo.InvariantCulture),
                AwayScore = game.AwayScoreDecimal.Value.ToString(CultureInfo.InvariantCulture),
                LowScoreWins = game.LowScoreWins,
                HomeInfractions = InfractionService.GetRelevantInfractions(homeInfractions),
                AwayInfractions = InfractionService.GetRelevantInfractions(awayInfractions),
                Username = UserProvider.Username,
                Password = UserProvider.Password
            };
        }

        /// <summary>
        /// Fixed dialog texts for the confirm, success and error alerts around score submission.
        /// </summary>
        public string SubmitPromptTitle { get { return "Confirm"; } }

        public string SubmitPromptMessage { get { return "Are you sure you want to submit this score?"; } }

        public string SubmitPromptMessageWithInfractions { get { return "You have not input any infractions. Are you sure you want to submit this score?"; } }

        public string SuccessTitle { get { return "Success"; } }

        public string SuccessMessage { get { return "The game score has been posted."; } }

        public string ErrorTitle { get { return "Error"; } }
    }
}
