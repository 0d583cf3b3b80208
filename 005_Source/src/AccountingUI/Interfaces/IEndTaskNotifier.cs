namespace Sage.CRE300.AccountingUI.Interfaces
{
    /// <summary>
    /// The native task host's end-of-task callback: a window asks it before it closes and tells it once closed.
    /// </summary>
    public interface IEndTaskNotifier
    {
        /// <summary>
        /// Asks the host whether the task may end.
        /// </summary>
        bool BeforeEndTask();

        /// <summary>
        /// Tells the host that the task has ended.
        /// </summary>
        void EndTask();
    }
}
