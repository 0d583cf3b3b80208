/*
 * Read-only view model over a single ARContact. Each property forwards to the wrapped contact on
 * every read, so it shows the contact's current values but raises no change notifications.
 */
using System;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// Provides a ViewModel for an ARContact. Contains a reference to an ARContact instance.
    /// </summary>
    public class ARContactViewModel : ViewModelBase
    {

        private ARContact _source;

        public ARContactViewModel(ARContact contact)
        {
            // Rejecting null here means the forwarding getters never read from a null source.
            if (contact == null)
                throw new ArgumentNullException("contact");
            _source = contact;
        }

        public String Contact
        {
            get { return _source.Contact; }
        }

        public String ContactName
        {
            get { return _source.ContactName; }
        }

        public String ContactType
        {
            get { return _source.ContactType; }
        }

        public String Customer
        {
            get { return _source.Customer; }
        }

        /// <summary>
        /// Exposes the wrapped contact itself for callers that need the entity.
        /// </summary>
        public ARContact Source
        {
            get { return _source; }
        }
    }
}
