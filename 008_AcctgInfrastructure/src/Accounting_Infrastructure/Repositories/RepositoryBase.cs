namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
   using System;
   using System.Diagnostics.CodeAnalysis;
   using Sage.CRE300.AccountingCore.Interfaces;
   using Sage.Data.CRE.Transactional;

   /// <summary>
   /// Repository Base with minimal implementation. 
   /// </summary>
   /// <typeparam name="TEntity">Entity Type</typeparam>
   /// <typeparam name="TPrimaryKey">Primary Key of Entity</typeparam>
   public class RepositoryBase<TEntity, TPrimaryKey> : IRepository<TEntity, TPrimaryKey>, IRepository
      where TEntity : IEntityBase<TPrimaryKey>
   {
      /// <summary>
      /// Primary Key index used in methods for getting. 
      /// </summary>
      protected const int PRIMARY_KEY = 0;

      /// <summary>
      /// Data Folder associated with repository
      /// </summary>
      protected DataFolder _dataFolder;

      /// <summary>
      /// File number of the table used by the repository
      /// </summary>
      protected int _fileNum;

      /// <summary>
      /// Gets an entity from the datastore by key
      /// </summary>
      /// <param name="key">Key for looking up entity</param>
      /// <returns>Entity that matches passed in key</returns>
      public virtual TEntity Get(TPrimaryKey key)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Adds the specified entity to the datastore
      /// </summary>
      /// <param name="entity">Entity to be added</param>
      public virtual void Add(TEntity entity)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Removes the specified entity from the datastore by key
      /// </summary>
      /// <param name="key">Key used to look up the entity</param>
      public virtual void Remove(TPrimaryKey key)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Updates the specified entity in the datastore
      /// </summary>
      /// <param name="entity">Entity to be updated</param>
      public virtual void Update(TEntity entity)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Initializes an entity for adding
      /// </summary>
      /// <param name="entity">Entity to be initialized</param>
      public virtual void Initialize(TEntity entity)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Add the given TEntity
      /// </summary>
      /// <param name="entity">TEntity to be added</param>
      public void ObjectAdd(object entity)
      {
         TEntity entityToAdd = (TEntity)entity;
         if (entityToAdd != null)
         {
            this.Add(entityToAdd);
         }
      }

      /// <summary>
      /// Removes the given TEntity
      /// </summary>
      /// <param name="entity">TEntity to be removed</param>
      public void ObjectRemove(object entity)
      {
         TEntity entityToRemove = (TEntity)entity;
         if (entityToRemove != null)
         {
            this.Remove(entityToRemove.PrimaryKey);
         }
      }

      /// <summary>
      /// Update the given TEntity
      /// </summary>
      /// <param name="entity">TEntity to be updated</param>
      public void ObjectUpdate(object entity)
      {
         TEntity entityToUpdate = (TEntity)entity;
         if (entityToUpdate != null)
         {
            this.Update(entityToUpdate);
         }
      }

      /// <summary>
      /// Gets Repository's qualified name.
      /// </summary>
      public virtual string QualifiedName
      {
         [SuppressMessage("Microsoft.Design", "CA1065")]
         get
         {
            throw new NotImplementedException();
         }
      }
   }
}
