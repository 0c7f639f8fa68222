/*
 * Query listing the infractions for one event, plus the infraction record used in that reply and
 * in EditScoreCommand's per-team lists.
 */
using System;
using Torvevik.Core.Common.Queries;
using Torvevik.Core.Common.Validation;
using System.Collections.Generic;
using VALDATRO.Mobile.Common.Features.Security;
using VALDATRO.Mobile.Common.Features.Games;

namespace VALDATRO.Mobile.Common.Features.Infractions
{
    [Api]
    public class GetInfractionsFromApiQuery : IQuery<List<InfractionDto>>
    {
        public int EventId { get; set; }
    }

    public class InfractionDto
    {
        public int ApiTypeId {get;set;}
        public int ApiPersonId {get;set;}
        public int EventId {get;set;}
        public int TeamId {get;set;}
        public string FirstName {get;set;}
        public string LastName {get;set;}
        public string PersonInfo {get;set;}
        public string Infraction {get;set;}
        public string InfractionRY {get;set;}
        public DateTime Date {get;set;}
        public bool LeagueGame {get;set;}

        /// <summary>
        /// IsDeleted and HasChanges ride along with the data fields, and Clone copies them too.
        /// </summary>
        public bool IsDeleted {get;set;}
        public bool HasChanges {get;set;}
        /// <summary>
        /// Builds a new object with every property copied. All of them are value types or immutable
        /// strings, so changes to the copy never reach the original. This lets an edit work on a
        /// copy and leave the source list untouched.
        /// </summary>
        public InfractionDto Clone() 
        {
            return new InfractionDto
            {
                ApiTypeId = ApiTypeId,
                ApiPersonId = ApiPersonId,
                EventId = EventId,
                TeamId = TeamId,
                FirstName = FirstName,
                LastName = LastName,
                PersonInfo = PersonInfo,
                Infraction = Infraction,
                InfractionRY = InfractionRY,
                Date = Date,
                LeagueGame = LeagueGame,

                IsDeleted = IsDeleted,
                HasChanges = HasChanges
            };
        }
    }    
}
