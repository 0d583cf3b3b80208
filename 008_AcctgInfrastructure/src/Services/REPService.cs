/*
 * Records the payments the gateway took and links them with AR deposit items through two
 * repositories. A gateway answer is copied into the payment entity, an ID is set up when the
 * entity has none, and the payment is added; success is judged by reading it back. Linking writes
 * the deposit item's key into the payment and the payment's ID into the deposit item, as two
 * separate updates. Unlinking clears both sides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    /// <summary>
    /// The receivable electronic payments: the records of the payments the gateway took and their links to deposit items.
    /// </summary>
    public class REPService : IREPService
    {
        private readonly IReceivableElectronicPaymentRepository _paymentRepository;
        private readonly IARDepositItemRepository _depositItemRepository;
        private readonly IRepositoryUnitOfWork _unitOfWork;

        public REPService(IReceivableElectronicPaymentRepository paymentRepository, IARDepositItemRepository depositItemRepository, IRepositoryUnitOfWork unitOfWork)
        {
            _paymentRepository = paymentRepository;
            _depositItemRepository = depositItemRepository;
            _unitOfWork = unitOfWork;
        }

        public bool CreatePayment(IPaymentResponseReturned spsResponse, ReceivableElectronicPayment repEntity)
        {
            // The same as the three-argument form with no deposit item, so the payment is saved
            // unlinked.
            return CreatePayment(spsResponse, repEntity, null);
        }

        /// <summary>
        /// Records a payment the gateway approved, with what the gateway answered, linked to the deposit item when one is given.
        /// </summary>
        public bool CreatePayment(IPaymentResponseReturned spsResponse, ReceivableElectronicPayment repEntity, ARDepositItem arDepositItem)
        {
            // Copies the gateway's identifiers, result codes and payment details over whatever the
            // entity held.
            repEntity.TransactionID = spsResponse.TransactionID;
            repEntity.VANReference = spsResponse.VANReference;
            repEntity.AuthCode = spsResponse.AuthCode;
            repEntity.AVSResult = spsResponse.AVSResult;
            repEntity.CVVResult = spsResponse.CVVResult;
            repEntity.AccountLastFour = spsResponse.Last4;
            repEntity.PaymentTypeID = spsResponse.PaymentTypeID;
            repEntity.PaymentDescription = spsResponse.PaymentDescription;
            // The decimal amount is stored as a double, so it is kept as binary floating point.
            repEntity.Amount = (double)spsResponse.Amount;
            repEntity.Reference1 = spsResponse.Reference1;
            // With a deposit item, the payment takes the item's four key values and is marked
            // linked. The deposit item itself is not updated here.
            if (arDepositItem != null)
            {
                repEntity.BankAccount = arDepositItem.BankAccount;
                repEntity.DepositDate = arDepositItem.DepositDate;
                repEntity.DepositId = arDepositItem.DepositId;
                repEntity.DepositItem = arDepositItem.DepositItem;
                repEntity.Linked = true;
            }
            return CreatePayment(repEntity);
        }

        public bool UpdatePayment(ReceivableElectronicPayment repEntity)
        {
            _paymentRepository.Update(repEntity);
            return true;
        }

        public bool CreatePayment(ReceivableElectronicPayment repEntity)
        {
            // The repository's Initialize is called only for a payment whose ID is null or empty;
            // a payment that already has an ID is added as it is.
            if (string.IsNullOrEmpty(repEntity.ElectronicPaymentID))
            {
                InitializeNewPayment(repEntity);
            }
            _paymentRepository.Add(repEntity);
            // Success means the payment can be read back by its ID after the add.
            return _paymentRepository.Get(repEntity.ElectronicPaymentID) != null;
        }

        public void InitializeNewPayment(ReceivableElectronicPayment rep)
        {
            _paymentRepository.Initialize(rep);
        }

        public IEnumerable<ReceivableElectronicPayment> GetAllUnlinkedGTKey(string key, int take)
        {
            return _paymentRepository.GetAllUnlinkedGTKey(key, take);
        }

        /// <summary>
        /// Links a payment and a deposit item: each names the other.
        /// </summary>
        public void LinkDepositItemAndPayment(string electronicPaymentID, ARDepositItemKey arDepositItem)
        {
            ReceivableElectronicPayment payment = _paymentRepository.Get(electronicPaymentID);
            ARDepositItem item = _depositItemRepository.Get(arDepositItem);
            // The payment takes its link values from the key passed in, not from the fetched item.
            payment.BankAccount = arDepositItem.BankAccount;
            payment.DepositDate = arDepositItem.DepositDate;
            payment.DepositId = arDepositItem.DepositId;
            payment.DepositItem = arDepositItem.DepositItem;
            payment.Linked = true;
            // The payment is saved before the deposit item, in two separate update calls.
            _paymentRepository.Update(payment);
            item.ElectronicPaymentID = electronicPaymentID;
            _depositItemRepository.Update(item);
        }

        public void UnlinkDepositItem(ARDepositItemKey arDepositItem)
        {
            ARDepositItem item = _depositItemRepository.Get(arDepositItem);
            // A deposit item whose payment is no longer found is still cleared; only a payment
            // that is found is marked unlinked.
            ReceivableElectronicPayment payment = _paymentRepository.Get(item.ElectronicPaymentID);
            if (payment != null)
            {
                payment.Linked = false;
                _paymentRepository.Update(payment);
            }
            // An empty ID marks the deposit item as unlinked.
            item.ElectronicPaymentID = string.Empty;
            _depositItemRepository.Update(item);
        }

        public bool RemovePayment(string key)
        {
            _paymentRepository.Remove(key);
            // Success means no payment with the key is found after the removal.
            return _paymentRepository.Get(key) == null;
        }

        public bool RemovePayment(ReceivableElectronicPayment rep)
        {
            return RemovePayment(rep.ElectronicPaymentID);
        }

        public ReceivableElectronicPayment GetPayment(string key)
        {
            return _paymentRepository.Get(key);
        }

        public List<ARDepositItem> GetARDepositItemsForDeposit(ARDepositKey primaryKey)
        {
            // ToList reads all the items at once into a new list.
            return _depositItemRepository.GetItemsForDeposit(primaryKey).ToList();
        }

        public List<ARDepositItem> GetUnlinkedARDepositItemsForCustomerAndAmount(string customer, double amount)
        {
            return _depositItemRepository.GetUnlinkedItemsForCustomerAndAmount(customer, amount).ToList();
        }
    }
}
