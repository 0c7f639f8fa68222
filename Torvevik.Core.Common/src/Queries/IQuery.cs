namespace Torvevik.Core.Common.Queries
{
    /// <summary>
    /// A request that reads state and answers with a TResult.
    /// </summary>
    public interface IQuery<TResult>
    {
    }

    public interface IQueryHandler<TQuery, TResult> where TQuery : IQuery<TResult>
    {
        TResult Execute(TQuery request);
    }
}
