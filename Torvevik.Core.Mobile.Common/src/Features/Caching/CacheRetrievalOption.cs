namespace Torvevik.Core.Mobile.Common.Features.Caching
{
    /// <summary>
    /// Sets the option for when to allow before retrieving results
    /// </summary>
    public enum CacheRetrievalOption
    {
        /// <summary>
        /// Never retrieve from cache.
        /// </summary>
        Never,
        /// <summary>
        /// Always retrieve from cache before requesting
        /// </summary>
        Always,
        /// <summary>
        /// Only retrieve from cache if network is unavailable.
        /// </summary>
        OnlyWhenOffline
    }
}
