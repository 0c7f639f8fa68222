using Torvevik.Core.Common.Commands;
using Torvevik.Core.Common.Queries;

namespace Torvevik.Core.Common.Mediator
{
    /// <summary>
    /// Hands each command or query to the handler registered for its type, in process.
    /// </summary>
    public interface IMediator
    {
        TResult Request<TResult>(IQuery<TResult> query);
        CommandResultBase Execute(ICommand command);
    }
}
