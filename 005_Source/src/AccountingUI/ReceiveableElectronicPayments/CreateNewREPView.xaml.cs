using System;
using System.Windows;
using System.Windows.Controls;
using Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.CRE300.AccountingUI.Utilities;
using Sage.Data.CRE;
using Sage.Diagnostics;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments
{
    public partial class CreateNewREPView : UserControl, ICreateNewREPViewModelView
    {
        #region Constructor
        public CreateNewREPView()
        {
            InitializeComponent();
            this.MessageCaption = "Create New Payment";
        }
        #endregion Constructor

        #region UI Events

        /// <summary>
        /// Handles the Loaded event of the UserControl control and sets the view property 
        /// on the view model.
        /// This should be called last so the view model has a reference to the view.
        /// </summary>        
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext != null)
            {
                CreateNewREPViewModel viewModel = this.DataContext as CreateNewREPViewModel;
                if (viewModel != null)
                {
                    viewModel.View = this;
                }
            }
        }


        #endregion UI Events

        private void CustomerBrowse_Click(object sender, RoutedEventArgs e)
        {
            CreateNewREPViewModel viewModel = this.DataContext as CreateNewREPViewModel;

            if (viewModel != null)
            {
                string selectedCustomerNumber = viewModel.SelectedCustomer;

                ARCustomerSelector.ShowCustomerSelector(viewModel.ARCustomers, ref selectedCustomerNumber);
                viewModel.SelectedCustomer = selectedCustomerNumber;
            }
        }

        private void CustomerDesc_TextBlock_Loaded(object sender, RoutedEventArgs e)
        {
            TextBlock controlTB = sender as TextBlock;

            if (controlTB != null)
            {
                controlTB.Text = ManageREPViewModel.CustomerCustomDesc() + ":";
            }
        }

        #region ICreateNewViewModelView Members

        /// <summary>
        /// Displays the message
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowMessage(string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_INFORMATION_CAPTION, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, Properties.Resources.IDS_ERROR_CAPTION, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public string MessageCaption { get; set; }


        public void HandleException(Exception ex)
        {
            bool exceptionHandled = ReportErrorExceptionHandler.HandleException(ex, AOF.Constants.DataAccessExceptionHandler, MessageCaption, Windows.Forms.Controls.TaskMessageBox.ReportError);
            if (!exceptionHandled)
            {
                PervasiveExceptionHandler pervasiveExceptionHandler = new PervasiveExceptionHandler();
                exceptionHandled = pervasiveExceptionHandler.HandleException(ex, MessageCaption, Windows.Forms.Controls.TaskMessageBox.ReportError);
                //only allow unhandled exceptions to bubble up to the generic E6 handler
                if (!exceptionHandled)
                {
                    // Log out any un-handled exceptions and throw them back up the stack where they'll be handled by the CRE "E6 handler"
                    ErrorTrace.WriteLine(this, "Unexpected exception, {0}. {1}", ex.GetType().ToString(), ex.Message);
                    throw ex;
                }
            }
        }
        #endregion
    }
}
