/*
 * Shows a modal list selector of ARCustomer items with Customer and Name columns. When the user
 * confirms with a row chosen, it writes that item's Customer value back through the ref parameter.
 * If the list is empty, no dialog is shown. On cancel, with no selection, or when the item is not
 * an ARCustomer, the caller's value is left unchanged.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.Windows.Forms.CRE.Controls;
using System.Diagnostics.CodeAnalysis;

namespace Sage.CRE300.AccountingUI.Utilities
{
    class ARCustomerSelector
    {
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "I think the problem is inside ListSelector?")]
        public static void ShowCustomerSelector(IEnumerable<ARCustomer> arCustomers, ref string selectedCustomer)
        {
            // The using block disposes the selector on every path, including the one where the
            // list is empty and no dialog is shown.
            using (var customerSelector = new ListSelector
            {
                Text = ManageREPViewModel.CustomerCustomDesc()
            })
            {
                customerSelector.Columns = new List<ListSelectorColumn>
                        {  new ListSelectorColumn("Customer", ManageREPViewModel.CustomerCustomDesc(), "", false),
                           new ListSelectorColumn("Name", "Name", "", false)
                        };

                // The sequence is reused if it is already a list and otherwise materialized once,
                // so Any and the binding list do not enumerate a lazy source twice.
                IList<ARCustomer> arCustomerList = arCustomers as IList<ARCustomer> ?? arCustomers.ToList();
                if (arCustomerList.Any())
                {
                    var bindableCustomers = new SortableBindingList<ARCustomer>(arCustomerList);
                
                    customerSelector.DataSource = bindableCustomers;

                    if (DialogResult.OK == customerSelector.ShowDialog())
                        if (customerSelector.SelectedItem != null)
                        {
                            var selected = customerSelector.SelectedItem as ARCustomer;
                            if (selected != null) selectedCustomer = selected.Customer;
                        }
                }
            }
        }
    }
}
