namespace Sage.UI.AppShell
{
    /// <summary>
    /// The desktop shell as its plug-ins (task-info providers, task policies) see it.
    /// </summary>
    public interface IAppShell
    {
        /// <summary>
        /// The value the shell's session holds under a key (the company data folder, the user ID, the password),
        /// or the default when it holds none.
        /// </summary>
        string GetSessionValueOr(string key, string defaultValue = "");

        /// <summary>
        /// The shell's name, which prefixes its keys in the global data store.
        /// </summary>
        string ID { get; }

        /// <summary>
        /// The data the shell shares with its plug-ins (the signed-in user: ID + "UserID", ID + "Password").
        /// </summary>
        IGlobalDataStore GlobalDataStore { get; }
    }

    /// <summary>
    /// Data the shell shares with its plug-ins, by key.
    /// </summary>
    public interface IGlobalDataStore
    {
        bool Contains(string key);

        object GetData(string key);
    }

    /// <summary>
    /// A plug-in that keeps the information of a desktop task (counts, states) and names the message the shell
    /// listens to for its changes.
    /// </summary>
    public interface ITaskInfoProvider
    {
        void Initialize(IAppShell appShell);

        string get_InfoChangedMessageId();

        void ReleaseResources();
    }

    /// <summary>
    /// A task policy that decides for the open company data folder whether its task is shown.
    /// </summary>
    public interface ITaskFolderPolicy
    {
        bool ValueForFolder { get; }
    }
}
