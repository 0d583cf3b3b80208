using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Telerik.Windows;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments;
using Telerik.Windows.Controls.GridView;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using System.Runtime.InteropServices;
using Sage.CRE300.AccountingUI.Properties;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.Utilities;
using Sage.Diagnostics;
using Sage.Windows.Forms.Controls;
using Sage.Data.CRE;
using Telerik.Windows.Controls;
using Sage.Windows.Forms.AOF;
using Sage.AOF;
using Sage.Attachments;
using System.Windows.Interop;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    #region ICustomerPaymentsViewModelView

    /// <summary>
    /// Partial class for the Customer Payments View
    /// </summary>
    public partial class CustomerPaymentsView : ICustomerPaymentsViewModelView
    {
        #region fields

        /// <summary>
        /// DisplayStyles enumerator used to diplay this view within a Dialog
        /// </summary>
        public enum DisplayStyles
        {
            Embedded,
            Dialog
        }

        private DisplayStyles currentDisplayStyle;

        #endregion

        #region events

        /// <summary>
        /// Event that s generated after the customer payment operation is complete
        /// </summary>
        public event EventHandler<GenericEventArgs<ARDepositItemKey>> CloseDialogEvent;

        #endregion

        #region constructors / destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerPaymentsView()
        {
            InitializeComponent();
        }

        #endregion

        #region public properties

        /// <summary>
        /// Property used to indicate how this view is to be displayed; in a window or embedded within
        /// another form.
        /// </summary>
        public DisplayStyles Display
        {
            get { return currentDisplayStyle; }
            set
            {
                currentDisplayStyle = value;
                switch (value)
                {
                    case DisplayStyles.Embedded:
                        VisualStateManager.GoToState(this, "Embedded", false);
                        break;
                    default:
                        VisualStateManager.GoToState(this, "Dialog", false);
                        break;
                }
            }
        }

        #endregion

        #region private event handler

        /// <summary>
        /// Event handler ot the user control loaded event.
        /// Get a reference to the view model and set this user control as its view.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        void OnUserControlLoaded(object sender, RoutedEventArgs e)
        {
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;
            if (viewModel == null)
            {
                return;
            }
            viewModel.View = this;
            viewModel.IsBusy += (o, busyArgs) =>
            {
                Cursor = busyArgs.Value ? Cursors.Wait : null;
                IsEnabled = !busyArgs.Value;
            };

            // embed the payer grid within the payer combobox drop down rather than 
            // just using the one from the resource dictionary; telerik might fix this
            // in the future and anything else is overkill.

            Popup popup = comboPayer.Template.FindName("PART_Popup", comboPayer) as Popup;
            if (popup != null)
            {
                Decorator decorator = popup.Child as Decorator;
                if (decorator != null)
                {
                    Border border = decorator.Child as Border;
                    if (border != null)
                    {
                        DataGrid grid = this.payerPopupGrid;
                        LayoutRoot.Children.Remove(grid);
                        border.Child = grid;
                        grid.Visibility = Visibility.Visible;
                        Binding binding = new Binding();
                        binding.Source = comboPayer;
                        binding.Path = new PropertyPath("SelectedItem");
                        binding.Mode = BindingMode.TwoWay;
                        grid.SetBinding(DataGrid.SelectedItemProperty, binding);
                        binding = new Binding();
                        binding.Source = comboPayer;
                        binding.Path = new PropertyPath("ItemsSource");
                        binding.Mode = BindingMode.TwoWay;
                        grid.SetBinding(DataGrid.ItemsSourceProperty, binding);
                    }
                }
            } 

            txtSelectedCustomerId.Focus();
        }

        /// <summary>
        /// Event handler to the user control unloaded event.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        void OnUserControlUnloaded(object sender, RoutedEventArgs e)
        {
            // Nothing to do here
        }

        #endregion

        #region ICustomerPaymentsViewModelView Members

        public void ShowErrorMessage (string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_ERROR_CAPTION, MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        public void ShowMessage(string message)
        {
            MessageBox.Show(message, 
                            Properties.Resources.IDS_INFORMATION_CAPTION, 
                            MessageBoxButton.OK, 
                            MessageBoxImage.Asterisk);
        }

        public bool ShowMessagePrompt(string message, string caption)
        {
            var result = MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question);
            return result == MessageBoxResult.Yes;
        }

        public string MessageCaption { get; set; }

        public void HandleException(Exception ex)
        {
            bool handled = ReportErrorExceptionHandler.HandleException(ex, Sage.AOF.Constants.DataAccessExceptionHandler, MessageCaption, new ReportError(TaskMessageBox.ReportError));
            if (!handled)
            {
                PervasiveExceptionHandler pervasiveHandler = new PervasiveExceptionHandler();
                handled = pervasiveHandler.HandleException(ex, MessageCaption, new ReportError(TaskMessageBox.ReportError));
                if (!handled)
                {
                    ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.Message);
                    ShowErrorMessage("Unexpected error: " + ex.Message);
                }
            }
        }

        #endregion

        #region private event handler

        void radDateTimePicker_ParseDateTimeValue(object sender, ParseDateTimeEventArgs args)
        {
            string reviseText = args.TextToParse.ToLower();
            DateTime dt = DateParser.Parse(reviseText);
            if (dt != DateTime.MinValue)
            {
                args.Result = dt;
                args.IsParsingSuccessful = true;
            }
        }

        void OnSelectCustomer(object sender, RoutedEventArgs e)
        {
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;
            if (viewModel == null)
            {
                return;
            }

            string pickedCustomer = viewModel.SelectedCustomer;
            ARCustomerSelector.ShowCustomerSelector(viewModel.ARCustomers, ref pickedCustomer);
            viewModel.SelectCustomerCommand.Execute(pickedCustomer);
        }

        void OnPayerSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // the user selected a payer so close the payer combobox

            ComboBox comboBox = sender as ComboBox;
            if (comboBox != null)
            {
                comboBox.IsDropDownOpen = false;
            }
        }

        void OnPayerPopupGridLoaded(object sender, RoutedEventArgs e)
        {
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;
            DataGrid grid = sender as DataGrid;

            if (grid == null || viewModel == null)
            {
                return;
            }

            foreach (DataGridColumn column in grid.Columns)
            {
                string columnHeader = column.Header as string;
                switch (columnHeader)
                {
                    case "ContactX":
                        column.Header = viewModel.PayerContactHeader;
                        break;
                    case "ContactX Name":
                        column.Header = viewModel.PayerContactNameHeader;
                        break;
                    case "Contact TypeX":
                        column.Header = viewModel.PayerContactTypeHeader;
                        break;
                    case "CustomerX":
                        column.Header = viewModel.PayerCustomerHeader;
                        break;
                }
            }

        }

        void OnCustomerLostFocus(object sender, RoutedEventArgs e)
        {
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;
            if (viewModel == null)
            {
                return;
            }
            viewModel.SelectCustomerCommand.Execute(txtSelectedCustomerId.Text);
        }

        void OnCustomerKeyDown(object sender, KeyEventArgs e)
        {
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;
            if (viewModel == null)
            {
                return;
            }

            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                viewModel.SelectCustomerCommand.Execute(txtSelectedCustomerId.Text);
            }
        }

        void OnTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }

            // first select all content within the textbox.

            textBox.SelectAll();
        }

        void OnDistributeItemClick(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }

            CustomerPaymentInvoiceViewModel invoiceVM = button.DataContext as CustomerPaymentInvoiceViewModel;
            CustomerPaymentsViewModel parentVM = DataContext as CustomerPaymentsViewModel;
            if (invoiceVM == null || parentVM == null)
            {
                return;
            }

            CustomerPaymentsViewModel clonedParentVM = parentVM.Clone();
            CustomerPaymentInvoiceViewModel clonedInvoiceVM = clonedParentVM.SelectedCustomerInvoices[parentVM.SelectedCustomerInvoices.IndexOf(invoiceVM)];
            CustomerPaymentsDistributionsView view = new CustomerPaymentsDistributionsView();
            view.Owner = this.ParentOfType<ManageReceivableElectronicPayWindow>();
            view.DataContext = new CustomerPaymentsDistributionsViewModel(clonedParentVM, clonedInvoiceVM);
            if (view.ShowDialog() == true)
            {
                parentVM.CopyFrom(clonedParentVM);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Platform native call that returns the handle of the active window.
        /// </summary>
        /// <returns>An IntPtr reference to the active windows window handle</returns>
        [DllImport("user32.dll")]
        static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Launch the attachment window.
        /// The attchment API requires a window handle, which is taken from the hosting window.
        /// </summary>
        public void LaunchAttachmentWindow()
        {
            CustomerPaymentsViewModel viewModel = DataContext as CustomerPaymentsViewModel;
            if (viewModel == null)
            {
                return;
            }
            AttachmentsManagedUI attachment = new AttachmentsManagedUI();
            attachment.Notes = viewModel.AttachmentNotes;
            attachment.Links = viewModel.AttachmentLinks;

            WindowInteropHelper windowInterop = new WindowInteropHelper(this.ParentOfType<ManageReceivableElectronicPayWindow>());
            IntPtr parentHandle = windowInterop.Handle;
            attachment.LaunchAttachmentsDialog(parentHandle, viewModel.Name);

            if (attachment.HasNotesOrFileLinksChanged)
            {
                viewModel.AttachmentNotes = attachment.Notes;
                viewModel.AttachmentLinks = attachment.Links;
            }
        }

        #endregion

        public void UpdateAllocations()
        {
            InvoiceGrid.CalculateAggregates();
        }

        public void CloseDialog(ARDepositItemKey depositItemKey)
        {
            RaiseCloseDialogEvent(depositItemKey);
        }

        /// <summary>
        /// Event handler that bins when the enter key is pressed while inside the 
        /// RadMaskedCurrencyInput input control in the invoices grid.
        /// It will signal to the grid that the edit operation is complete.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        private void OnRadMaskedCurrencyInputPreviewKeyDown(object sender, KeyEventArgs e)
        {
            RadMaskedCurrencyInput input = sender as RadMaskedCurrencyInput;
            if (input != null && e.Key == Key.Enter)
            {
                e.Handled = true;
                InvoiceGrid.CommitEdit();
            }
        }

        /// <summary>
        /// Event handler that occurs when the cancel button is clicked.
        /// This will close this form with a false result.
        /// </summary>
        /// <param name="sender">The sender of this event</param>
        /// <param name="e">The event parameters</param>
        void OnCancelClick(object sender, RoutedEventArgs e)
        {
            RaiseCloseDialogEvent(null);
        }

        /// <summary>
        /// Helper method to raise the CloseDialogEvent event.
        /// </summary>
        private void RaiseCloseDialogEvent(ARDepositItemKey depositItemKey)
        {
            EventHandler<GenericEventArgs<ARDepositItemKey>> handler = CloseDialogEvent;
            if (handler != null)
            {
                GenericEventArgs<ARDepositItemKey> args = new GenericEventArgs<ARDepositItemKey>(depositItemKey);
                handler(this, args);
            }
        }
    };

    #endregion
}
