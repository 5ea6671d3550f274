namespace Quatabex.AI
{
    /// <summary>
    /// Something an agent can do for a chosen option (e.g. refill a shelf); executing it usually enqueues a behaviour tree.
    /// </summary>
    public interface IAction
    {
        void Execute(OptionInstance optionInstance);
    }
}
