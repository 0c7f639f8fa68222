/*
 * Looks up the local calendar record for a game by its API id and returns the device event id it
 * holds. The result is never null: an empty string stands for both "no record" and "record without
 * an event id", so callers cannot tell those two cases apart.
 */
using Torvevik.Core.Common.Queries;

using Torvevik.Core.Mobile.Common.Data;

using VALDATRO.Mobile.Apps.Common.Models;

using System.Linq;



namespace VALDATRO.Mobile.Apps.Common.Calendar;



public class GetCalendarEntryQueryHandler : IQueryHandler<GetCalendarEntryQuery, string>
{

    private readonly IDbContext context;



    public GetCalendarEntryQueryHandler(IDbContext context)

    {

        this.context = context;

    }



    public string Execute(GetCalendarEntryQuery request)

    {

        // If several rows share the same GameApiId, only the first one returned by the set is
        // used.
        var gameCalendarEntry = context.Set<GameCalendarEntry>().FirstOrDefault(x => x.GameApiId == request.GameApiId);



        // Collapses the missing-row and null-id cases into the same empty result.
        if (gameCalendarEntry == null || gameCalendarEntry.DeviceEventId == null)

        {

            return string.Empty;

        }

        else

        {

            return gameCalendarEntry.DeviceEventId;

        }

    }

}
