/*
 * Creates or updates the local calendar record that links a game's API id to a device event id, so
 * that one game maps to one event id. It reuses the first record whose GameApiId matches the
 * command; otherwise it builds a new one. Both paths end in the same Save call, and the result
 * carries no data.
 */
using Torvevik.Core.Common.Commands;

using Torvevik.Core.Mobile.Common.Data;


using System.Linq;

using VALDATRO.Mobile.Apps.Common.Models;



namespace VALDATRO.Mobile.Apps.Common.Calendar;



public class SaveGameCalendarEntryCommandHandler : ICommandHandler<SaveGameCalendarEntryCommand>
{

    private readonly IDbContext context;



    public SaveGameCalendarEntryCommandHandler(IDbContext context)

    {

        this.context = context;

    }



    public CommandResultBase Execute(SaveGameCalendarEntryCommand command)

    {

        // Looks up by game id rather than by primary key, so a second save for the same game
        // overwrites the event id instead of adding a row.
        var gameCalendarEntry = context.Set<GameCalendarEntry>().FirstOrDefault(x => x.GameApiId == command.GameApiId);



        if (gameCalendarEntry == null)

        {

            // A new record keeps the default Id of 0 until it is saved.
            gameCalendarEntry = new GameCalendarEntry

            {

                GameApiId = command.GameApiId, DeviceEventId = command.EventId

            };

        }

        else

        {

            gameCalendarEntry.DeviceEventId = command.EventId;

        }



        // Save receives either a new object or a tracked existing one; both cases go through the
        // same call.
        context.Save(gameCalendarEntry);



        return new CommandResultBase();
    }
}
