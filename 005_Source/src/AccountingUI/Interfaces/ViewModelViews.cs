using System;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>What ManageREPViewModel asks of its window.</summary>
    public interface IManageREPViewModelView
    {
        void CloseWindow();
        void ShowHelp(string helpTopic);
    }

    /// <summary>What CustomerPaymentsViewModel asks of its view.</summary>
    public interface ICustomerPaymentsViewModelView
    {
        void ShowErrorMessage(string message);
        void ShowMessage(string message);
        bool ShowMessagePrompt(string message, string caption);
        void HandleException(Exception ex);
        void LaunchAttachmentWindow();
        void UpdateAllocations();
        void CloseDialog(ARDepositItemKey depositItemKey);
    }

    /// <summary>What CustomerPaymentsDistributionsViewModel asks of its dialog.</summary>
    public interface ICustomerPaymentsDistributionsViewModelView
    {
        void ShowErrorMessage(string message);
        void ShowMessage(string message);
        bool ShowMessagePrompt(string message, string caption);
        void HandleException(Exception ex);
        void UpdateAllocations();
        void CloseDialog(bool success);
    }

    /// <summary>The create-cash-receipt window of CreateCashPaymentViewModel (it asks nothing of it).</summary>
    public interface ICreateCashPaymentViewModelView
    {
    }

    /// <summary>What CreateNewREPViewModel asks of its view.</summary>
    public interface ICreateNewREPViewModelView
    {
        void ShowMessage(string message);
        void ShowErrorMessage(string message);
        void HandleException(Exception ex);
    }

    /// <summary>What ElectronicAccountSettingsViewModel asks of its view.</summary>
    public interface IElectronicAccountSettingsViewModelView
    {
        void ShowErrorMessage(string message);
        void ShowMessage(string message);
        void HandleException(Exception ex);
    }

    /// <summary>What UnlinkedREPViewModel asks of its view.</summary>
    public interface IUnlinkedREPViewModelView
    {
        ARDepositItemKey LaunchCashPaymentsDialog(CreateCashPaymentViewModel viewModel);
        ARDepositItemKey LaunchARPaymentLinkDialog(ARPaymentLinkViewModel viewModel);
        void ShowErrorMessage(string message);
        void ShowMessage(string message);
        bool ShouldContinuePrompt(string message);
        void HandleException(Exception ex);
    }

    /// <summary>What PaymentViewModel asks of its window.</summary>
    public interface IPaymentViewModelView
    {
        void ShowErrorMessage(string message);
        void ShowMessage(string message);
        bool ShowMessageWithResult(string message);
        void HandleException(Exception ex);
    }

    /// <summary>What ManageARDepositItemViewModel and ARDepositItemLinkViewModel ask of the deposit items view.</summary>
    public interface IManageARDepositItemViewModelView
    {
        bool ShowPaymentView(PaymentViewModel viewmodel);
        bool LaunchLinkDialog(ARDepositItemLinkViewModel viewmodel);
        void ShowErrorMessage(string message);
        void ShowMessage(string message);
        void HandleException(Exception ex);
    }

    /// <summary>A page of the menu: its name, title and help topic.</summary>
    public interface IMenuOptionViewModel
    {
        string Name { get; }
        string Title { get; }
        string HelpTopic { get; }
    }
}

namespace Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel
{
    /// <summary>What AffordableCareActHourAllocationsViewModel asks of its window.</summary>
    public interface IAffordableCareActHourAllocationsViewModelView
    {
        void ShowMessage(string message);
        bool ShowConfirmation(string message, string caption);
        void ShowError(string message);
        void HandleException(Exception ex);
        void LogExceptionAndStackTrace(Exception ex);
        void ShowHelp(string helpTopic);
        void UpdateFooterTotals();
    }

    /// <summary>What AffordableCareActHourAllocationDetailsViewModel asks of its window.</summary>
    public interface IAffordableCareActHourAllocationDetailsViewModelView
    {
        void ShowHelp(string helpTopic);
        void ShowMessage(string message);
        void ShowError(string message);
        bool ShowPromptMessage(string message);
        void HandleException(Exception ex);
        void LogExceptionAndStackTrace(Exception ex);
    }

    /// <summary>The rows of the employee information grid.</summary>
    public enum EmployeeInformationType
    {
        ACAStatus,
        ACASafeHarbor,
        ACACoverage,
        ACAPremiumShare
    }
}
