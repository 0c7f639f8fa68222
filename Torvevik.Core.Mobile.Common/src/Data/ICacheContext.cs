namespace Torvevik.Core.Mobile.Common.Data
{
    /// <summary>
    /// The cache database, injected apart from the app's data database.
    /// </summary>
    public interface ICacheContext : IDbContext
    {
    }
}
