namespace Sage.CRE300.AccountingCore.Interfaces
{
    /// <summary>
    /// What is to be done with an entity when its unit of work is saved.
    /// </summary>
    public enum EditedState
    {
        None,
        NotEdited,
        New,
        Created,
        Added,
        Modified,
        Removed,
        Deleted,
        Detached
    }

    /// <summary>
    /// An entity a unit of work saves through the repository named by <see cref="RepositoryQualifiedName"/>.
    /// </summary>
    public interface IEntityBase
    {
        EditedState EditedState { get; set; }

        string RepositoryQualifiedName { get; set; }

        void AcceptChanges();
    }

    /// <summary>
    /// An entity with its primary key.
    /// </summary>
    public interface IEntityBase<TKey> : IEntityBase
    {
        TKey PrimaryKey { get; set; }
    }
}
