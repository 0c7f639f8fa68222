/*
 * Exposes a read-only integer Id for types identified by number.
 */
namespace Torvevik.Core.Common.Data
{
    public interface IIdentifiable
    {
        int Id { get; }
    }
}
