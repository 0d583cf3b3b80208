using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Interfaces;

namespace Sage.CRE300.AccountingCore
{
    /// <summary>
    /// Comparisons of money amounts to the cent: amounts closer than half a cent are equal.
    /// </summary>
    public static class AcctgMath
    {
        private const double Accuracy = 0.005;

        public static bool IsZero(double value)
        {
            return Math.Abs(value) < Accuracy;
        }

        public static bool IsNotZero(double value)
        {
            return !IsZero(value);
        }

        public static bool IsNotEqual(double left, double right)
        {
            return IsNotZero(left - right);
        }

        public static bool IsGreaterThan(double left, double right)
        {
            return left - right >= Accuracy;
        }

        public static bool IsGreaterThanOrEqual(double left, double right)
        {
            return left - right > -Accuracy;
        }

        public static bool IsLessThan(double left, double right)
        {
            return right - left >= Accuracy;
        }

        public static bool IsLessThanOrEqual(double left, double right)
        {
            return right - left > -Accuracy;
        }

        public static double Min(double left, double right)
        {
            return Math.Min(left, right);
        }

        public static double Max(double left, double right)
        {
            return Math.Max(left, right);
        }
    }

    /// <summary>
    /// The codes of the AR records' list fields.
    /// </summary>
    public static class ARDefs
    {
        public enum ARDistType1 : short { Sales = 1, Retainage = 2, FinanceCharge = 3, Tax = 4, CustomerTransferOut = 5 }

        public enum ARTransType : short { Invoice = 1, CashReceipt = 2, Adjustment = 3, MiscReceipt = 4 }

        public enum ARCrTypes : short { Invoice = 1, CustomerCredit = 2 }

        public enum ARAdjTypes : short { Manual1 = 1 }

        public enum ARActivityType : short { Invoice = 1, CashReceipt = 2, Adjustment = 3, MiscReceipt = 4 }

        public enum ARActivityStatus : short { Normal = 1, Voided = 2 }
    }

    public static class Constants
    {
        /// <summary>
        /// The distribution amount type of the customer side of a receipt.
        /// </summary>
        public enum ARDistributionAmountType : short { CustomerSide = 5 }
    }
}

namespace Sage.CRE300.AccountingCore.Entities
{
    /// <summary>
    /// The types of AR status records.
    /// </summary>
    public enum ARStatusType : byte { Invoice = 1, FinanceCharge = 2, CreditMemo = 3, CustomerCredit = 4 }

    /// <summary>
    /// The amount types of AR distributions that hold retainage.
    /// </summary>
    public enum ARDistAmountType : short { Retainage = 2, RetainageCompleted = 6 }

    /// <summary>
    /// The entities a unit of work is to save, each with the repository that saves it.
    /// </summary>
    public partial class EntityContainer
    {
        private readonly List<IEntityBase> _entities = new List<IEntityBase>();

        /// <summary>
        /// The entities, those a screen marked deleted (and not yet removed) now to be removed.
        /// </summary>
        public List<IEntityBase> Entities
        {
            get
            {
                foreach (IEntityBase entity in _entities.FindAll(e => e.EditedState == EditedState.Deleted))
                    entity.EditedState = EditedState.Removed;
                return _entities;
            }
        }

        public void AddEntity(IEntityBase entity, IRepository repository)
        {
            Register(entity, repository, EditedState.Added);
        }

        public void UpdateEntity(IEntityBase entity, IRepository repository)
        {
            Register(entity, repository, EditedState.Modified);
        }

        private void Register(IEntityBase entity, IRepository repository, EditedState state)
        {
            entity.RepositoryQualifiedName = repository.QualifiedName;
            entity.EditedState = state;
            if (!_entities.Contains(entity))
            {
                _entities.Add(entity);
            }
        }
    }
    /// <summary>
    /// The record numbers of the AR deposit records in the AR activity file.
    /// </summary>
    public enum ARDepositRecords { NARDeposit = 4 }

    public enum ARDepositKeys { DepositIdKey = 0 }

    public enum ARDepositItemRecords { NARDepositItem = 5 }

    public enum ARDepositItemKeys { DepositItemIDKey = 0, CustomerKey = 1 }

    /// <summary>
    /// The customer record of the AR master file.
    /// </summary>
    public enum ARCustomerAddressRecords { NARCustomerAddress = 1 }

    public enum ARCustomerAddressKeys { PrimaryKey = 0, ABCompanyIDKey = 1 }

    /// <summary>
    /// The custom lists a new customer takes its defaults from.
    /// </summary>
    public enum RepTermCodeControlKeys { RepBilling = 1, RepCustomer = 2, RepStat = 3, Credit = 4, Trade = 5 }
}

namespace Sage.CRE300.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository a unit of work saves objects through.
    /// </summary>
    public interface IRepository
    {
        void ObjectAdd(object entity);

        void ObjectRemove(object entity);

        void ObjectUpdate(object entity);

        string QualifiedName { get; }
    }

    /// <summary>
    /// The reads and writes of one entity type by its key.
    /// </summary>
    public interface IRepository<TEntity, TKey>
    {
        TEntity Get(TKey key);

        void Add(TEntity entity);

        void Remove(TKey key);

        void Update(TEntity entity);

        void Initialize(TEntity entity);
    }

    /// <summary>
    /// Saves the entities of several repositories in one transaction.
    /// </summary>
    public interface IRepositoryUnitOfWork
    {
        void RegisterRepository(IRepository repository);

        void UnRegisterRepository(IRepository repository);

        void Save(List<IEntityBase> entities);
    }
}
