/*
 * Code-behind for a payment dialog bound to a PaymentViewModel. The constructor sets the
 * DataContext, links the view model back through View, and records the customer as it was at open.
 * Attachment edits go through the Sage.Attachments dialog, and changed links and notes are copied
 * back into the view model. The message and exception methods are callbacks for the view model. OK
 * and Cancel set DialogResult, which closes a window shown with ShowDialog and raises Closing.
 * OnWindowClosing then either saves or asks the view model whether to close, and cancels the close
 * when they refuse.
 */
namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Media.Imaging;
    using Sage.Diagnostics;
    using Sage.Data.CRE;
    using Sage.Windows.Forms.Controls;
    using Sage.AOF;
    using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
    using System.Collections;
    using Sage.CRE300.AccountingUI.Utilities;
    using Sage.CRE300.AccountingUI.Properties;
    using Telerik.Windows.Controls;
    using System.Diagnostics.CodeAnalysis;
    using Sage.Windows.Forms.AOF;

    /// <summary>
    /// Interaction logic for PaymentWindow.xaml
    /// </summary>
    public partial class PaymentWindow : System.Windows.Window, IPaymentViewModelView
    {
        /// <summary>
        /// Holds the view model's Customer at construction and is passed to OnClose at closing. The
        /// view model can then compare it with the current customer.
        /// </summary>
        private string customer = string.Empty;
        PaymentViewModel _paymentViewModel;

        /// <summary>
        /// Becomes true only when the attachment dialog reports a change, and is never reset while
        /// the window is open.
        /// </summary>
        private bool hasAttachmentChanged = false;
        public PaymentWindow(PaymentViewModel paymentViewModel)
        {
            this.InitializeComponent();
            this.hasAttachmentChanged = false;
            this.DataContext = paymentViewModel;

            this._paymentViewModel = paymentViewModel;
            // Setting View lets the view model call ShowMessage, ShowErrorMessage, HandleException
            // and the other view methods.
            paymentViewModel.View = this;
            this.customer = this._paymentViewModel.Customer;
            // Sets the attachment icon from the links and notes the view model had when the window
            // opened.
            this.CheckAttachmentImage(); 
        }

        public void LaunchAttachmentWindow()
        {
            Sage.Attachments.AttachmentsManagedUI attachments = new Sage.Attachments.AttachmentsManagedUI();

            attachments.ReadOnly = false;
            // The dialog edits a new ArrayList copy of Links. Notes are passed only when Links is
            // non-null, so notes with null links start empty in the dialog.
            if (this._paymentViewModel.Links != null)
            {
                attachments.Links = new ArrayList(this._paymentViewModel.Links);
                attachments.Notes = this._paymentViewModel.Notes;
            }

            // Convert the WPF window to a Win32 window handle.
            // Setup so attachments will be shown as modal to the WPF window.
            WindowInteropHelper helper = new WindowInteropHelper(this);

            attachments.LaunchAttachmentsDialog(helper.Handle, "Payment Window");

            if (attachments.HasNotesOrFileLinksChanged)
            {
                this.hasAttachmentChanged = true;
                this._paymentViewModel.Links = attachments.Links;
                this._paymentViewModel.Notes = attachments.Notes;
                // Only View mode is switched to Edit, so the close logic sees pending changes.
                // Other modes are left as they are.
                if (this._paymentViewModel.PresentationMode == PaymentViewModel.Mode.View)
                {
                    this._paymentViewModel.PresentationMode = PaymentViewModel.Mode.Edit;
                }
            }

            this.CheckAttachmentImage(); 
        }

        private void CheckAttachmentImage()
        { 
            // When this test fails, Notes is empty, so the else-if test is always true and the
            // plain icon is shown. For example, 2 links with empty notes shows the exists icon,
            // while null links with empty notes shows the plain icon.
            if((this._paymentViewModel.Links != null && this._paymentViewModel.Links.Count > 0) || !string.IsNullOrEmpty(this._paymentViewModel.Notes))
            {
                this.AttachImg.Source = new BitmapImage(new Uri("/Sage.CRE300.AccountingUI;component/Resources/attach_exist.bmp", UriKind.Relative));
            }
            else if ((this._paymentViewModel.Links != null && this._paymentViewModel.Links.Count == 0) || string.IsNullOrEmpty(this._paymentViewModel.Notes))
            { 
                this.AttachImg.Source = new BitmapImage(new Uri("/Sage.CRE300.AccountingUI;component/Resources/attach.bmp", UriKind.Relative));
            }
        }

        /// <summary>
        /// Customer Hyper link 
        /// </summary>
        private void CustomerBrowse_Click(object sender, RoutedEventArgs e)
        {
            PaymentViewModel viewModel = this.DataContext as PaymentViewModel;

            if (viewModel != null)
            {
                // The selector starts its search from the current filter text, and the ref
                // argument is overwritten with the selection.
                string selectedCustomer = viewModel.CustomerFilter;

                ARCustomerSelector.ShowCustomerSelector(viewModel.ARCustomers, ref selectedCustomer);

                // DataContext and _paymentViewModel are the same object set in the constructor.
                // This line therefore writes Customer back to its current value, not the value
                // stored in the customer field.
                if (string.IsNullOrEmpty(selectedCustomer)) // If a customer wasn't selected reset back to what it was
                {
                    viewModel.Customer = this._paymentViewModel.Customer;
                }
                else
                {
                    // ShowCustomerSelector(..) takes the selected text and starts the search with it.
                    viewModel.Customer = selectedCustomer;
                }
            }
        }

        /// <summary>
        /// Display error message for SPS
        /// </summary>
        /// <param name="message"></param>
        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, Sage.CRE300.AccountingUI.Properties.Resources.IDS_ERROR_CAPTION, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Display message for SPS
        /// </summary>
        /// <param name="message"></param>
        public void ShowMessage(string message)
        {
            MessageBox.Show(message, Sage.CRE300.AccountingUI.Properties.Resources.IDS_INFORMATION_CAPTION, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Only an explicit No returns false; any other result, including Yes, returns true.
        /// MessageCaption is null unless a caller has set it.
        /// </summary>
        public bool ShowMessageWithResult(string message)
        { 
            MessageBoxResult msgResult = MessageBox.Show(message, MessageCaption, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (msgResult == MessageBoxResult.No)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Property to get/set Message caption
        /// </summary>
        public string MessageCaption { get; set; }

        /// <summary>
        /// Handle exceptions
        /// </summary>
        /// <param name="ex"></param>
        public void HandleException(Exception ex)
        {
            // First tries the data-access handler, then the Pervasive handler through its
            // ReportErrorExceptionHandler base. If neither reports the exception handled, it is
            // logged and rethrown to the caller.
            bool bHandled = ReportErrorExceptionHandler.HandleException(ex
                                 , Sage.AOF.Constants.DataAccessExceptionHandler
                                 , MessageCaption
                                 , TaskMessageBox.ReportError);
            if (bHandled == false)
            {
                var core = new PervasiveExceptionHandler();
                bHandled = ((ReportErrorExceptionHandler)core).HandleException(ex
                                , MessageCaption
                                , TaskMessageBox.ReportError);
                if (bHandled == false)
                {
                    ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.Message);
                    // Allow the exception to bubble out for any throw behavior.
                    throw ex;
                }
            }
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            // Closing then runs with IsSaveChosen still false, so the decision goes to OnClose.
            this.DialogResult = false;
        }

        /// <summary>
        /// Occurs when Save form button is clicked
        /// </summary>
        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            // The flag must be set before DialogResult, because setting DialogResult raises
            // Closing at once, and Closing reads IsSaveChosen.
            this._paymentViewModel.IsSaveChosen = true;
            this.DialogResult = true;
        }

        private void PaymentDateTimePicker_ParseDateTimeValue(object sender, ParseDateTimeEventArgs args)
        {
            // The text is lowercased before DateParser sees it. A DateTime.MinValue result counts
            // as no match, and args stays unchanged so the control's own parsing applies.
            string parsedData = args.TextToParse.ToLower();

            var altDate = DateParser.Parse(parsedData);
            if (altDate != DateTime.MinValue)
            {
                args.Result = altDate;
                args.IsParsingSuccessful = true;
            }
        }

        /// <summary>
        /// Occurs when user clicks on the attachment image
        /// </summary>
        private void OnAttachmentClick(object sender, RoutedEventArgs e)
        {
            this.LaunchAttachmentWindow();
        }

        /// <summary>
        /// Occurs when Form is closing
        /// </summary>
        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            // Save to store width position settings
            Settings.Default.Save();

            // IsSaveChosen is not reset here. After a failed save, any later close attempt,
            // including Cancel, goes through SaveOnClose again.
            if (this._paymentViewModel.IsSaveChosen)
            {
                if (this._paymentViewModel.SaveOnClose() == false)
                {
                    e.Cancel = true;
                    this.DialogResult = false;
                }
                else
                    return;
            }
            else
            {
                // OnClose returning true closes the window with DialogResult true even though save
                // was not chosen. Returning false falls through to cancel the close.
                if (this._paymentViewModel.OnClose(this.customer, this.hasAttachmentChanged))
                {
                    this.DialogResult = true;
                    return;
                } 
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the SelectedCustomer control.
        /// </summary>
        private void OnSelectedCustomer_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            PaymentViewModel paymentViewModel = this.DataContext as PaymentViewModel;

            if (textBox != null && paymentViewModel != null)
            {
                // Pushes the typed text into SelectedCustomer on every keystroke, not only when
                // focus leaves the box.
                paymentViewModel.SelectedCustomer = textBox.Text;
            }

        }

        /// <summary>
        /// Occurs when Form is loaded.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
