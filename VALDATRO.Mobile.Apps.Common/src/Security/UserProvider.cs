/*
 * Keeps credentials and a user uid in key-value storage and resolves the current user. When no uid
 * is stored, it creates a user under a new GUID. Otherwise it queries the stored uid, using the
 * cache only when offline. If either path leaves the user null, it makes one more creation attempt
 * with another fresh GUID. The outcome, null if every attempt failed, is assigned to App.User.
 */
using System;

using System.Threading.Tasks;

using Torvevik.Core.Mobile.Common.Features.Caching;

using Torvevik.Core.Mobile.Common.Mediator;

using Torvevik.Core.Mobile.Common.PlatformServices;

using VALDATRO.Mobile.Common.Features.Security;



namespace VALDATRO.Mobile.Apps.Common.Security;



public class UserProvider : IUserProvider

{

    private readonly IKeyValueStorageService keyStorage;

    private readonly IHttpMediator httpMediator;



    public UserProvider(IKeyValueStorageService keyStorage, IHttpMediator httpMediator)

    {

        this.keyStorage = keyStorage;

        this.httpMediator = httpMediator;

    }



    public string Username

    {

        // Null is mapped to empty in both directions, so the getter returns "" rather than null
        // when nothing was stored.
        get => keyStorage.GetByKey("username") ?? string.Empty;

        set => keyStorage.Store("username", value ?? string.Empty);

    }



    public string Password

    {

        get => keyStorage.GetByKey("password") ?? string.Empty;

        set => keyStorage.Store("password", value ?? string.Empty);

    }



    public async Task GetUser(DeviceType deviceType)

    {

        UserDto user = null;



        var guid = keyStorage.GetByKey("userUid");



        if (string.IsNullOrEmpty(guid))

        {

            guid = Guid.NewGuid().ToString();



            await httpMediator.Execute(new CreateUserCommand

            {

                Uid = guid,

                DeviceType = deviceType

            }, response =>

            {

                user = response;

            });



            // The uid is stored only after the server returns a user, so a failed creation leaves
            // no uid and the next call starts over.
            if (user is not null)

                keyStorage.Store("userUid", guid);

        }

        else

        {

            // Offline, the user as the last connected start got it comes from the cache.
            await httpMediator.Request(new GetUserQuery

            {

                Uid = guid

            }, response =>

            {

                user = response;

            }, CacheRetrievalOption.OnlyWhenOffline);

        }



        // Reached when creation failed or the stored uid produced no user; a success here replaces
        // the stored uid.
        if (user is null)

        {

            guid = Guid.NewGuid().ToString();



            await httpMediator.Execute(new CreateUserCommand

            {

                Uid = guid,

                DeviceType = deviceType

            }, response =>

            {

                user = response;

            });



            if (user is not null)

                keyStorage.Store("userUid", guid);

        }



        // App.User may be null here if the final creation also failed.
        App.User = user;

    }

}
