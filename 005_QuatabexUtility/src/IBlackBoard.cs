namespace Quatabex.Utility
{
    /// <summary>
    /// A simple blackboard: a bit of memory that can be shared between arbitrary objects.
    /// E.g. for use in behaviour trees.
    /// </summary>
    public interface IBlackBoard
    {
        /// <summary>
        /// Values are untyped, so callers cast to the type they expect.
        /// </summary>
        object GetValue(string key);

        bool ContainsKey(string key);

        void SetValue(string key, object value);

        void RemoveValue(string key);

        void ClearValues();
    }
}
