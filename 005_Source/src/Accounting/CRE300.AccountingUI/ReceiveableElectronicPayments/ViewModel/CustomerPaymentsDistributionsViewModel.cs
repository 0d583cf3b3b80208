using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingUI.MvvmInfrastructure;
using Sage.CRE300.AccountingUI.Properties;

namespace Sage.CRE300.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
	/// <summary>
	/// View model for CustomerPaymentsDistributions dialog.
	/// </summary>
	public class CustomerPaymentsDistributionsViewModel : ValidatableViewModelBase
	{
		public CustomerPaymentsDistributionsViewModel(CustomerPaymentsViewModel customerPaymentsViewModel, CustomerPaymentInvoiceViewModel customerPaymentInvoiceViewModel)
		{
			if (customerPaymentsViewModel == null)
			{
				throw new ArgumentNullException("customerPaymentsViewModel");
			}
			if (customerPaymentInvoiceViewModel == null)
			{
				throw new ArgumentNullException("customerPaymentInvoiceViewModel");
			}
			// Captured once at construction. AllowAllocation tests this value, so allocation and
			// Save stay disabled for an invoice that had nothing applied when the dialog opened.
			_originalSpecifiedAmount = customerPaymentInvoiceViewModel.AppliedAmount;

			// This must run before any property is set below, because every setter calls
			// RaisePropertyChanged, which loops over commandList. Reading each RelayCommand
			// property here also makes its lazy getter create the command.
			commandList = GetType().GetProperties().Where(prop => prop.PropertyType == typeof(RelayCommand))
				.Select(prop => prop.GetValue(this, null) as RelayCommand).ToArray();

			SourceCustomerPaymentsViewModel = customerPaymentsViewModel;
			SourceCustomerPaymentInvoiceViewModel = customerPaymentInvoiceViewModel;
			SelectedCustomer = customerPaymentsViewModel.SelectedCustomer;
			SelectedCustomerName = customerPaymentsViewModel.SelectedCustomerName;
			AppliedAmount = customerPaymentsViewModel.AppliedAmount;
			RemainingAmount = customerPaymentsViewModel.RemainingAmount;
			// A single-element array, so Invoices[0] is the same object as
			// SourceCustomerPaymentInvoiceViewModel and writes through either name hit the same
			// invoice.
			Invoices = new[] { customerPaymentInvoiceViewModel };
			Distributions = Invoices[0].Distributions;

			foreach (CustomerPaymentsDistributionViewModel dist in Distributions)
			{
				dist.Updated += OnDistributionUpdated;
			}
			// AcctgOnly hides the cash account column, Cash hides the credit account column, and
			// every other method shows both.
			if (SourceCustomerPaymentsViewModel.AccountingMethod == Business.CRE.AccountingMethodEnum.AcctgOnly)
			{
				ShowAccrualCashAccount = false;
				ShowAccrualCreditAccount = true;
			}
			else if (SourceCustomerPaymentsViewModel.AccountingMethod == Business.CRE.AccountingMethodEnum.Cash)
			{
				ShowAccrualCashAccount = true;
				ShowAccrualCreditAccount = false;
			}
			else
			{
				ShowAccrualCashAccount = true;
				ShowAccrualCreditAccount = true;
			}
		}

		/// <summary>
		/// The disabled auto allocate tool tip.
		/// </summary>
		public string DisabledAutoAllocateTooltip
		{
			get { return SourceCustomerPaymentsViewModel.ReplaceCustomDescriptions(Resources.IDS_SPS_DISABLEDALLOCATE_TOOLTIP); }
		}

		/// <summary>
		/// Displays the account accrual credit and debit dropdown.
		/// </summary>
		public bool ShowAccrualCreditAccount { get; set; }
		public bool ShowAccrualCashAccount { get; set; }

		/// <summary>
		/// Gets the CustomerPaymentsViewModel instance used to create this instance.
		/// </summary>
		public CustomerPaymentsViewModel SourceCustomerPaymentsViewModel { get; private set; }

		/// <summary>
		/// Gets the CustomerPaymentInvoiceViewModel instance used to create this instance.
		/// </summary>
		public CustomerPaymentInvoiceViewModel SourceCustomerPaymentInvoiceViewModel { get; private set; }

		/// <summary>
		/// Gets the AppliedAmount (aka SpecifiedAmount) for the invoice.
		/// </summary>
		public double SpecifiedAmount
		{
			get { return Invoices[0].AppliedAmount; }
		}

		/// <summary>
		/// For binding to invoice. This app will be calculating distribution amounts against
		/// a single invoice only.
		/// </summary>
		public IList<CustomerPaymentInvoiceViewModel> Invoices
		{
			get { return _invoices; }
			private set
			{
				if (value != _invoices)
				{
					_invoices = value;
					RaisePropertyChanged("Invoices");
				}
			}
		}
		private IList<CustomerPaymentInvoiceViewModel> _invoices = new List<CustomerPaymentInvoiceViewModel>();

		/// <summary>
		/// For binding to distributions for invoice displayed in dialog.
		/// This is redundant, but makes the dialog easier to work with (not much but
		/// still easier).
		/// </summary>
		public IList<CustomerPaymentsDistributionViewModel> Distributions
		{
			get { return _distributions; }
			private set
			{
				if (value != _distributions)
				{
					_distributions = value;
					RaisePropertyChanged("Distributions");
				}
			}
		}
		private IList<CustomerPaymentsDistributionViewModel> _distributions = new List<CustomerPaymentsDistributionViewModel>();

		#region Properties

		/// <summary>
		/// Gets a string that represents the label of the customer selector control.
		/// </summary>
		public string CustomerSelectorLabel
		{
			get { return SourceCustomerPaymentsViewModel.ReplaceCustomDescriptions(Resources.IDS_SPS_CUSTOMER_SELECTOR_LABEL); }
		}

		/// <summary>
		/// Gets or sets a string representing the selected customer.
		/// </summary>
		public string SelectedCustomer
		{
			get { return _selectedCustomer; }
			set
			{
				if (value != _selectedCustomer)
				{
					_selectedCustomer = value;
					RaisePropertyChanged("SelectedCustomer");
				}
			}
		}
		private string _selectedCustomer;

		/// <summary>
		/// Gets or sets a string representing the selected customer name.
		/// </summary>
		public string SelectedCustomerName
		{
			get { return _selectedCustomerName; }
			set
			{
				if (value != _selectedCustomerName)
				{
					_selectedCustomerName = value;
					RaisePropertyChanged("SelectedCustomerName");
				}
			}
		}
		private string _selectedCustomerName;

		/// <summary>
		/// Gets or sets a double representing the amount to be applied to invoices.
		/// </summary>
		public double AppliedAmount
		{
			get { return _appliedAmount; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _appliedAmount))
				{
					_appliedAmount = value;
					RaisePropertyChanged("AppliedAmount");
				}
			}
		}
		private double _appliedAmount;

		/// <summary>
		/// Gets or sets the remaining amount
		/// </summary>
		public double RemainingAmount
		{
			get { return _remainingAmount; }
			set
			{
				if (AcctgMath.IsNotEqual(value, _remainingAmount))
				{
					_remainingAmount = value;
					RaisePropertyChanged("RemainingAmount");
				}
			}
		}
		private double _remainingAmount;

		/// <summary>
		/// Gets or sets the view reference.
		/// </summary>
		public ICustomerPaymentsDistributionsViewModelView View { get; set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// This method is primarily for showing validation messages in the app since it is handled
		/// by the view which is not exposed within this view model.
		/// </summary>
		/// <param name="message"></param>
		private void ShowMessage(string message, bool isError = true)
		{
			if (View != null)
			{
				if (isError)
				{
					View.ShowErrorMessage(message);
				}
				else
				{
					View.ShowMessage(message);
				}
			}
		}

		/// <summary>
		/// This method is primarily for showing validation messages in the app since it is handled
		/// by the view which is not exposed within this view model.
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		private bool ShowMessagePrompt(string message, string caption)
		{
			// Returns false when there is no view, which callers read the same as the user
			// declining.
			return View != null && View.ShowMessagePrompt(message, caption);
		}

		/// <summary>
		/// This method is the standard way to centrally handle exceptions throughout the application.
		/// </summary>
		/// <param name="ex"></param>
		private void HandleException(Exception ex)
		{
			if (View != null)
			{
				View.HandleException(ex);
			}
		}

		/// <summary>
		/// Allocate payments command
		/// </summary>
		public RelayCommand AllocatePaymentsCommand
		{
			get
			{
				return _allocatePaymentsCommand ??
					(_allocatePaymentsCommand = new RelayCommand(
					obj =>
					{
						try
						{
							OnBusy(true);
							// Handlers are detached so that clearing Pay on each line does not run
							// OnDistributionUpdated and recompute totals midway through the batch.
							// They are attached again after the refill.
							foreach (CustomerPaymentsDistributionViewModel dist in Distributions)
							{
								dist.Updated -= OnDistributionUpdated;
								dist.Pay = false;
							}

							// Zeroed before FillDownpayment so the specified-amount branch there
							// does not count this invoice's old amount when it subtracts
							// SelectedCustomerInvoices.
							Invoices[0].AppliedAmount = 0;
							FillDownpayment();

							// Recomputed by hand because the handlers that normally keep this sum
							// current were detached during the refill.
							SourceCustomerPaymentInvoiceViewModel.AppliedAmount = SourceCustomerPaymentInvoiceViewModel.Distributions.Sum(d => d.AppliedAmount);
							UpdateViewAllocations();

							foreach (CustomerPaymentsDistributionViewModel dist in Distributions)
							{
								dist.Updated += OnDistributionUpdated;
							}

							// AppliedAmount spans all selected customer invoices: the other
							// invoices' amounts plus this invoice's new total.
							AppliedAmount = SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(inv => inv.Equals(SourceCustomerPaymentInvoiceViewModel) ? 0 : inv.AppliedAmount) + Invoices[0].AppliedAmount;
							// RemainingAmount is only meaningful for a specified payment and is
							// held at 0 otherwise.
							RemainingAmount = SourceCustomerPaymentsViewModel.SpecifiedPaymentSelected ? SourceCustomerPaymentsViewModel.SpecifiedAmount - AppliedAmount : 0;
						}
						finally
						{
							OnBusy(false);
						}
					},
					obj => AllowAllocation));
			}
		}
		private RelayCommand _allocatePaymentsCommand;

		/// <summary>
		/// Clear allocations command
		/// </summary>
		public RelayCommand ClearAllocationsCommand
		{
			get
			{
				return _clearAllocationsCommand ??
					(_clearAllocationsCommand = new RelayCommand(
					obj =>
					{
						try
						{
							OnBusy(true);
							foreach (CustomerPaymentsDistributionViewModel dist in Distributions)
							{
								dist.Updated -= OnDistributionUpdated;
								dist.Pay = false;
							}

							SourceCustomerPaymentInvoiceViewModel.AppliedAmount = SourceCustomerPaymentInvoiceViewModel.Distributions.Sum(d => d.AppliedAmount);
							UpdateViewAllocations();

							// This invoice is excluded because its lines were just cleared, so
							// only the other invoices count.
							AppliedAmount = SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(inv => inv.Equals(Invoices[0]) ? 0 : inv.AppliedAmount);
							if (SourceCustomerPaymentsViewModel.SpecifiedPaymentSelected)
							{
								RemainingAmount = SourceCustomerPaymentsViewModel.SpecifiedAmount - AppliedAmount;
							}
							else
							{
								RemainingAmount = 0;
							}

							foreach (CustomerPaymentsDistributionViewModel dist in Distributions)
							{
								dist.Updated += OnDistributionUpdated;
							}
						}
						finally
						{
							OnBusy(false);
						}
					},
					obj => Distributions.Any(i => i.Pay)));
			}
		}
		private RelayCommand _clearAllocationsCommand;

		/// <summary>
		/// Save command
		/// </summary>
		public RelayCommand SaveCommand
		{
			get
			{
				return _saveCommand ??
					(_saveCommand = new RelayCommand(
					obj =>
					{
						// Without a view, Save neither validates nor closes.
						if (View != null)
						{
							bool errorFound = false;
							string errorMsg = string.Empty;
							// The invoice total must be greater than 0 and no more than its
							// outstanding amount.
							if (AcctgMath.IsGreaterThan(Invoices[0].AppliedAmount, Invoices[0].OutstandingAmount) || AcctgMath.IsLessThanOrEqual(Invoices[0].AppliedAmount, 0))
							{
								errorMsg = Resources.IDS_SPS_APPLIED_DISTTOTAL_INVALID_COMPARED_TO_INVOICEOUTSTANDING;
								errorFound = true;
							}

							if (!errorFound)
							{
								// The total across all selected invoices, minus this one, gives
								// what the other invoices already use.
								double amountAppliedToOtherInvoices = this.SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(i => i.AppliedAmount) - SourceCustomerPaymentInvoiceViewModel.AppliedAmount;

								// For example, with a specified amount of 500 and 300 used by
								// other invoices, 200 is available, so applying 250 here is
								// rejected.
								double availableSpecifiedAmount = SourceCustomerPaymentsViewModel.SpecifiedAmount - amountAppliedToOtherInvoices;

								if (SourceCustomerPaymentsViewModel.SpecifiedPaymentSelected && AcctgMath.IsGreaterThan(Invoices[0].AppliedAmount, availableSpecifiedAmount))
								{
									errorMsg = string.Format(CultureInfo.CurrentCulture, Resources.IDS_SPS_APPLIED_DISTTOTAL_EXCEEDS_SPECIFIED_REMAINING, availableSpecifiedAmount);
									errorFound = true;
								}
							}

							if (!errorFound)
							{
								// The first line that returns a non-empty message stops the loop,
								// and that message is the one shown.
								foreach (CustomerPaymentsDistributionViewModel dist in Distributions)
								{
									errorMsg = dist.DistributionAmountCheck();
									if (errorMsg != string.Empty)
									{
										errorFound = true;
										break;
									}
								}
							}

							if (errorFound)
							{
								ShowMessage(errorMsg, true);
							}
							else
							{
								View.CloseDialog(true);
							}
						}
					},
					obj => AllowAllocation && !HasError));
			}
		}
		private RelayCommand _saveCommand;

		/// <summary>
		/// Fill downpayments distributions
		/// </summary>
		private void FillDownpayment()
		{
			double amount;

			if (SourceCustomerPaymentsViewModel.InvoicesPaymentSelected)
			{
				// With invoice payment, only lines that have no amount yet contribute their
				// outstanding amount.
				amount = Distributions.Sum(d => AcctgMath.IsZero(d.AppliedAmount) ? d.OutstandingAmount : 0);
			}
			else
			{
				// With a specified payment, the fill amount is whatever remains of the specified
				// amount after all selected invoices.
				amount = SourceCustomerPaymentsViewModel.SpecifiedAmount - SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(invoice => invoice.AppliedAmount);
			}

			DistributeAmount(amount, Distributions);
		}
		/// <summary>
		/// Fill distribitions according to total amount
		/// </summary>
		/// <param name="AmtToPayForInvoice">total amount</param>
		/// <param name="viewModelDists">distribitions</param>
		public static void DistributeAmount(double AmtToPayForInvoice, IList<CustomerPaymentsDistributionViewModel> viewModelDists)
		{
			if (viewModelDists == null)
			{
				return;
			}

			var refunds = viewModelDists.Where(d => d != null).ToList();

			// A zero amount only clears Pay and leaves each line's AppliedAmount as it is.
			if (AcctgMath.IsZero(AmtToPayForInvoice))
			{
				foreach (CustomerPaymentsDistributionViewModel dist in refunds)
				{
					dist.Pay = false;
				}
				return;
			}

			// Credit lines (negative outstanding) are applied in full first, and subtracting a
			// negative raises the amount left for the positive lines.
			foreach (CustomerPaymentsDistributionViewModel dist in refunds.Where(d => AcctgMath.IsLessThan(d.OutstandingAmount, 0)))
			{
				AmtToPayForInvoice -= dist.OutstandingAmount;
				dist.AppliedAmount = dist.OutstandingAmount;
			}

			// Positive lines are filled in list order until the amount runs out, and lines after
			// that get 0. Lines with zero outstanding are never touched. For example, 100 over
			// outstanding [-20, 50, 80] gives -20 (leaving 120), then 50 (leaving 70), then 70.
			foreach (CustomerPaymentsDistributionViewModel dist in refunds.Where(d => AcctgMath.IsGreaterThan(d.OutstandingAmount, 0)))
			{
				if (AcctgMath.IsGreaterThan(dist.OutstandingAmount, AmtToPayForInvoice))
				{
					dist.AppliedAmount = AmtToPayForInvoice;
					AmtToPayForInvoice = 0;
				}
				else
				{
					dist.AppliedAmount = dist.OutstandingAmount;
					AmtToPayForInvoice -= dist.OutstandingAmount;
				}
			}
		}
		/// <summary>
		/// Update all distributions with new allocation
		/// </summary>
		private void UpdateViewAllocations()
		{
			if (View != null)
			{
				View.UpdateAllocations();
			}
		}

		/// <summary>
		/// Allow allocation
		/// </summary>
		private bool AllowAllocation
		{
			get
			{
				return AcctgMath.IsNotZero(_originalSpecifiedAmount) &&
					!string.IsNullOrEmpty(SourceCustomerPaymentsViewModel.SelectedBankAccount) &&
					!string.IsNullOrEmpty(SelectedCustomer);
			}
		}
		/// <summary>
		/// Distribition update handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDistributionUpdated(object sender, EventArgs e)
		{
			var dist = sender as CustomerPaymentsDistributionViewModel;
			var evt = e as CustomerPaymentsUpdateEventArgs;
			if (dist == null)
			{
				return;
			}

			// The invoice total is refreshed first so the checks below compare against current
			// line amounts.
			this.SourceCustomerPaymentInvoiceViewModel.AppliedAmount = this.SourceCustomerPaymentInvoiceViewModel.Distributions.Sum(d => d.AppliedAmount);

			// A line newly marked Pay with no amount gets one filled in automatically.
			if (dist.Pay && AcctgMath.IsZero(dist.AppliedAmount))
			{
				if (this.SourceCustomerPaymentsViewModel.InvoicesPaymentSelected)
				{
					dist.AppliedAmount = dist.OutstandingAmount;
				}
				else
				{
					if (AcctgMath.IsGreaterThan(dist.OutstandingAmount, 0))
					{
						// A positive line takes the smaller of the remaining amount and its
						// outstanding amount. For example, 30 remaining against 50 outstanding
						// gives 30. When the remaining amount is negative, the full outstanding
						// amount is used.
						dist.AppliedAmount = (AcctgMath.IsGreaterThanOrEqual(this.RemainingAmount, 0)) ? AcctgMath.Min(this.RemainingAmount, dist.OutstandingAmount) : dist.OutstandingAmount;
					}
					else
					{
						// The mirror rule for credit lines: take the larger, meaning less
						// negative, of the remaining amount and the outstanding amount.
						dist.AppliedAmount = (AcctgMath.IsLessThanOrEqual(this.RemainingAmount, 0)) ? AcctgMath.Max(this.RemainingAmount, dist.OutstandingAmount) : dist.OutstandingAmount;
					}
					
					// A zero result means nothing remains to apply, so the line is unmarked and
					// the user is told.
					if(AcctgMath.IsZero(dist.AppliedAmount))
					{
						if (evt != null)
						{
							dist.Pay = false;
							ShowMessage(Resources.IDS_SPS_APPLIEDAMOUNT_EXCEEDS_REMAINING);
						}
						else
						{
							dist.Pay = false;
							ShowMessage(Resources.IDS_SPS_APPLIEDAMOUNT_EXCEEDS_REMAINING);
						}
						return;
					}
				}
			}
			else if (AcctgMath.IsNotZero(dist.AppliedAmount))
			{
				string err = string.Empty;

				err = dist.DistributionAmountCheck();

				if (!string.IsNullOrEmpty(err))
				{
					// When the event carries CustomerPaymentsUpdateEventArgs, the error goes back
					// to the sender and the amount is kept. Otherwise the message is shown and the
					// line's amount is reset to 0.
					if (evt != null)
					{
						evt.ErrorMessage = err;
					}
					else
					{
						ShowMessage(err);
						dist.AppliedAmount = 0;
					}
					return;
				}

				if (this.SourceCustomerPaymentsViewModel.SpecifiedPaymentSelected)
				{
					// Because RemainingAmount equals SpecifiedAmount minus AppliedAmount, this sum
					// equals the specified amount. The check below rejects any line total across
					// invoices that goes over it.
					double totalAvailableRemainingAmount = this.AppliedAmount + this.RemainingAmount;
					double totalLineAmounts = this.SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(inv => inv.AppliedAmount);

					if (AcctgMath.IsGreaterThan(totalLineAmounts, totalAvailableRemainingAmount))
					{
						if (evt != null)
						{
							evt.ErrorMessage = Resources.IDS_SPS_NOTENOUGH_REMAININGAMOUNT;
						}
						else
						{
							ShowMessage(Resources.IDS_SPS_NOTENOUGH_REMAININGAMOUNT);
							dist.AppliedAmount = 0;
						}
						return;
					}
				}
			}

			// Line totals are kept across every selected invoice, not only the one shown in this
			// dialog.
			double totalAppliedAmountForOtherInvoices = this.SourceCustomerPaymentsViewModel.SelectedCustomerInvoices.Sum(i => i.AppliedAmount) - this.SourceCustomerPaymentInvoiceViewModel.AppliedAmount;

			this.AppliedAmount = this.Distributions.Sum(d => d.AppliedAmount) + totalAppliedAmountForOtherInvoices;
			this.RemainingAmount = this.SourceCustomerPaymentsViewModel.SpecifiedPaymentSelected ? this.SourceCustomerPaymentsViewModel.SpecifiedAmount - this.AppliedAmount : 0;

			UpdateViewAllocations();
		}
		/// <summary>
		/// raise property change event
		/// </summary>
		/// <param name="propertyName">property name</param>
		protected override void RaisePropertyChanged(string propertyName)
		{
			// Raising CanExecuteChanged on every command keeps the enabled state of Allocate,
			// Clear and Save in step with any property change.
			base.RaisePropertyChanged(propertyName);

			// Whenever a property is changed, also raise a change on *all* commands
			// for the sake of simplicity.
			foreach (var command in commandList)
			{
				command.RaiseCanExecuteChanged();
			}
		}
		/// <summary>
		/// if any distribition is invalidated or not
		/// </summary>
		public override bool HasError
		{
			get
			{
				// Save also stays disabled while any distribution line reports an error.
				return base.HasError || Distributions.Any(dist => dist.HasError);
			}
		}

		#endregion Methods

		/// <summary>
		/// busy event
		/// </summary>
		public event EventHandler<GenericEventArgs<bool>> IsBusy;
		private void OnBusy(bool flag)
		{
			// The handler is copied to a local first so it cannot become null between the check
			// and the call.
			System.EventHandler<GenericEventArgs<bool>> evt = this.IsBusy;
			if (evt != null)
			{
				evt(this, new GenericEventArgs<bool>(flag));
			}
		}
		private MvvmInfrastructure.RelayCommand[] commandList;
		private double _originalSpecifiedAmount;
	}
}
