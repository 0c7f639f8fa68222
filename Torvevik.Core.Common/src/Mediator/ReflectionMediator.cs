/*
 * Sends commands and queries to handlers obtained from a resolver function. It picks the handler
 * interface by the message's runtime type and calls that interface's Execute by reflection.
 */
using System;
using System.Reflection;
using Torvevik.Core.Common.Commands;
using Torvevik.Core.Common.Queries;

namespace Torvevik.Core.Common.Mediator
{
    /// <summary>
    /// Finds the handler through the given resolver (the container's GetInstance) by the closed
    /// handler interface of the message's type.
    /// </summary>
    public class ReflectionMediator : IMediator
    {
        readonly Func<Type, object> resolve;

        public ReflectionMediator(Func<Type, object> resolve)
        {
            this.resolve = resolve;
        }

        public TResult Request<TResult>(IQuery<TResult> query)
        {
            // The runtime type is used: a query of class GetSchools held as IQuery<int> looks up
            // IQueryHandler<GetSchools, int>.
            var handlerType = typeof(IQueryHandler<,>).MakeGenericType(query.GetType(), typeof(TResult));
            return (TResult)Handle(handlerType, query);
        }

        public CommandResultBase Execute(ICommand command)
        {
            var handlerType = typeof(ICommandHandler<>).MakeGenericType(command.GetType());
            return (CommandResultBase)Handle(handlerType, command);
        }

        object Handle(Type handlerType, object message)
        {
            var handler = resolve(handlerType);
            try
            {
                return handlerType.GetMethod("Execute").Invoke(handler, new[] { message });
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps a handler's exception in TargetInvocationException. The inner
                // exception is thrown instead, so callers see the handler's own exception type.
                throw e.InnerException;
            }
        }
    }
}
