/*
 * Declares string key-value storage with get, store and delete by key.
 */
namespace Torvevik.Core.Mobile.Common.PlatformServices
{
    public interface IKeyValueStorageService
    {
        string GetByKey(string key);
        void Store(string key, string value);
        void Delete(string key);
    }
}
