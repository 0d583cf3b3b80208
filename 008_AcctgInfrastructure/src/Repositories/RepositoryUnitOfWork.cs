/*
 * Keeps repositories keyed by qualified name and saves a batch of entities through them. Removals
 * run first, then adds and updates, in one transaction opened on the data folder. After a commit,
 * removed entities are dropped from the caller's list and marked Deleted, and added or modified
 * ones accept their changes. If opening the transaction throws, the code treats the failure as an
 * already open transaction and neither commits nor rolls back. Each entity's
 * RepositoryQualifiedName must match a registered repository's QualifiedName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;
using DataFolder = Sage.Data.CRE.Transactional.DataFolder;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class RepositoryUnitOfWork : IRepositoryUnitOfWork
    {
        private readonly DataFolder _dataFolder;

        /// <summary>
        /// Keyed by each repository's QualifiedName, which matches the RepositoryQualifiedName of
        /// the entities it produced.
        /// </summary>
        private readonly Dictionary<string, IRepository> _repositories = new Dictionary<string, IRepository>();
        /// <summary>
        /// Reset at the start of every Save so that one call's outcome does not carry into the
        /// next.
        /// </summary>
        private bool _transactionAlreadyStarted;


        public RepositoryUnitOfWork(string dataFolder)
        {
            _dataFolder = new DataFolder(dataFolder);
        }

        #region Implementation of IUnitOfWork

        public void RegisterRepository(IRepository repository)
        {
            // A repository registered again under the same name is ignored, and the first instance
            // is kept.
            if (!_repositories.ContainsKey(repository.QualifiedName))
            {
                _repositories.Add(repository.QualifiedName, repository);
            }
        }

        public void UnRegisterRepository(IRepository repository)
        {
            // Removes whatever instance is stored under that name, even if it is a different
            // object.
            if (_repositories.ContainsKey(repository.QualifiedName))
            {
                _repositories.Remove(repository.QualifiedName);
            }
        }

        public void Save(List<IEntityBase> entities)
        {
            var savedEntities = new List<IEntityBase>();

            XioTransaction xioTransaction = null;
            _transactionAlreadyStarted = false;
            try
            {
                // Constructing the transaction starts it, and any exception is swallowed here.
                xioTransaction = new XioTransaction(0, _dataFolder);
            }
            catch (Exception)
            {
                _transactionAlreadyStarted = true; //handle only if we got the error when starting the transaction and the repository wants to create one
            }

            try
            {
                // first deal with removed entities
                IEnumerable<IEntityBase> removedEntities = entities.Where(e => e.EditedState == EditedState.Removed);

                foreach (var entity in removedEntities)
                {
                    // The indexer throws KeyNotFoundException for an unregistered name, which
                    // reaches the catch below, rolls back and rethrows.
                    var repository = _repositories[entity.RepositoryQualifiedName];
                    if (repository != null)
                    {
                        repository.ObjectRemove(entity);
                        savedEntities.Add(entity);
                    }
                }

                // then Save added and changed entities
                foreach (var entity in entities.Where(e => e.EditedState == EditedState.Added || (e.EditedState == EditedState.Modified)))
                {
                    // Runs after every removal regardless of list order; with [Added A, Removed
                    // B], B is removed before A is added.
                    IRepository repository = _repositories[entity.RepositoryQualifiedName];
                    if (repository != null)
                    {
                        if (entity.EditedState == EditedState.Added)
                        {
                            repository.ObjectAdd(entity);
                            savedEntities.Add(entity);
                        }
                        else if (entity.EditedState == EditedState.Modified)
                        {
                            repository.ObjectUpdate(entity);
                            savedEntities.Add(entity);
                    }
                }
                }

            }
            catch (Exception)
            {
                // Rolls back only a transaction this call opened.
                if (!_transactionAlreadyStarted)
                {
                    if (xioTransaction != null) xioTransaction.Rollback();
                }
                // Rethrows with the original stack, leaving every entity's EditedState untouched.
                throw;
            }

            if (!_transactionAlreadyStarted)
            {
                if (xioTransaction != null) xioTransaction.Commit();
            }

            // finally, update the object's editable state
            foreach (IEntityBase entity in savedEntities)
            {
                // Iterates savedEntities, not entities, so removing from the caller's list inside
                // this loop is allowed.
                if (entity.EditedState == EditedState.Removed)
                {
                    entities.Remove(entity);
                    entity.EditedState = EditedState.Deleted;
                }
                else if (entity.EditedState == EditedState.Added || entity.EditedState == EditedState.Modified)
                {
                    // Only entities that a repository actually saved reach this point.
                    entity.AcceptChanges();
                }
            }
        }

        #endregion

    }
}
