namespace Torvevik.Core.Common.Commands
{
    /// <summary>
    /// A request that changes state; its handler answers with a CommandResultBase.
    /// </summary>
    public interface ICommand
    {
    }

    /// <summary>
    /// A command whose result carries a value of type TResult.
    /// </summary>
    public interface ICommand<TResult>
    {
    }

    public interface ICommandHandler<TCommand> where TCommand : ICommand
    {
        CommandResultBase Execute(TCommand request);
    }

    public interface ICommandHandler<TCommand, TResult> where TCommand : ICommand<TResult>
    {
        CommandResultBase<TResult> Execute(TCommand request);
    }
}
