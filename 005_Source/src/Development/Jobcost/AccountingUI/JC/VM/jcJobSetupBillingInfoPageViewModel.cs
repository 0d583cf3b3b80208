/*
 * Exposes the billing and finance charge fields of a job record as properties for the billing
 * setup page. All properties except Name read from and write to the held JobAllFields, and setters
 * write and pass the property's name to RaisePropertyChanged only when the value changes.
 * Assigning JobModel replaces the record and then raises all ten field-backed names.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// Represents the viewmodel for Job Cost - Job Setup Billing info page
    /// </summary>
    public class JCJobSetupBillingInfoPageViewModel : ViewModelBase
    {
       #region PRIVILEGEDMEMBERS
       /// <summary>
       /// Title held by the view model itself, not raised when the record is swapped.
       /// </summary>
       private string _name;
       /// <summary>
       /// Record behind the ten billing properties; it must be non-null before any of them is read.
       /// </summary>
       private JobAllFields _model;
       #endregion PRIVILEGEDMEMBERS

       #region INIT
       public JCJobSetupBillingInfoPageViewModel(JobAllFields model)
       {
          // Keeps the record with no check and raises nothing; the first reads return its existing
          // values.
          _model = model;
       }
       #endregion INIT

       #region INPUTPROPERTIES
       public string Name
       {
          get
          {
             return _name;
          }
          set
          {
             if (_name != value)
             {
                _name = value;
                RaisePropertyChanged("Name");
             }
          }
       }

       public JobAllFields JobModel
       {
          get
          {
             return _model;
          }

          set
          {
             if (_model != value)
             {
                _model = value;
                RaisePropertyChanged("JobModel");
                // Runs after the new record is stored, so the ten raised names match getters that
                // already read the new record.
                RaisePropertyChangedForAllProperties();
             }
          }
       }

       /// <summary>
       /// Raises the ten field-backed names; each string must match its property exactly, and a new
       /// billing property needs an entry here to be raised on a record swap.
       /// </summary>
       private void RaisePropertyChangedForAllProperties()
       {
          RaisePropertyChanged("ARCustomer");
          RaisePropertyChanged("JobTaxGroup");
          RaisePropertyChanged("BillingMethod");
          RaisePropertyChanged("BillingLevel");
          RaisePropertyChanged("RevenueAccountJREVACT");
          RaisePropertyChanged("RetainagePercentJRTNPCT");
          RaisePropertyChanged("ExemptfromFinanceCharg");
          RaisePropertyChanged("FinanceChargeType");
          RaisePropertyChanged("FinanceChargePercentage");
          RaisePropertyChanged("FinanceChargeFlatRate");
       }

       public string ARCustomer
       {
          get
          {
             return _model.ARCustomer;
          }

          set
          {
             if (value != _model.ARCustomer)
             {
                _model.ARCustomer = value;
                RaisePropertyChanged("ARCustomer");
             }
          }
       }

       public string JobTaxGroup
       {
          get
          {
             return _model.JobTaxGroup;
          }

          set
          {
             if (value != _model.JobTaxGroup)
             {
                _model.JobTaxGroup = value;
                RaisePropertyChanged("JobTaxGroup");
             }
          }
       }

       /// <summary>
       /// Short value stored unchecked; any short differing from the stored one is written and
       /// raised.
       /// </summary>
       public short BillingMethod
       {
          get
          {
             return _model.BillingMethod;
          }

          set
          {
             if (value != _model.BillingMethod)
             {
                _model.BillingMethod = value;
                RaisePropertyChanged("BillingMethod");
             }
          }
       }

       public short BillingLevel
       {
          get
          {
             return _model.BillingLevel;
          }

          set
          {
             if (value != _model.BillingLevel)
             {
                _model.BillingLevel = value;
                RaisePropertyChanged("BillingLevel");
             }
          }
       }

       public string RevenueAccountJREVACT
       {
          get
          {
             return _model.RevenueAccountJREVACT;
          }

          set
          {
             if (value != _model.RevenueAccountJREVACT)
             {
                _model.RevenueAccountJREVACT = value;
                RaisePropertyChanged("RevenueAccountJREVACT");
             }
          }
       }
       /// <summary>
       /// Exact double comparison: with 10 stored, assigning 10.0 raises nothing, and 10.5 writes
       /// and raises.
       /// </summary>
       public double RetainagePercentJRTNPCT
       {
          get
          {
             return _model.RetainagePercentJRTNPCT;
          }

          set
          {
             if (value != _model.RetainagePercentJRTNPCT)
             {
                _model.RetainagePercentJRTNPCT = value;
                RaisePropertyChanged("RetainagePercentJRTNPCT");
             }
          }
       }

       public bool ExemptfromFinanceCharg
       {
          get
          {
             return _model.ExemptfromFinanceCharg;
          }

          set
          {
             // With the record holding false, assigning true writes and raises once, and a repeat
             // assignment of true does nothing.
             if (value != _model.ExemptfromFinanceCharg)
             {
                _model.ExemptfromFinanceCharg = value;
                RaisePropertyChanged("ExemptfromFinanceCharg");
             }
          }
       }

       /// <summary>
       /// Stored as a short with no link to the percentage or flat rate properties; changing it
       /// raises only its own name.
       /// </summary>
       public short FinanceChargeType
       {
          get
          {
             return _model.FinanceChargeType;
          }

          set
          {
             if (value != _model.FinanceChargeType)
             {
                _model.FinanceChargeType = value;
                RaisePropertyChanged("FinanceChargeType");
             }
          }
       }

       public double FinanceChargePercentage
       {
          get
          {
             return _model.FinanceChargePercentage;
          }

          set
          {
             if (value != _model.FinanceChargePercentage)
             {
                _model.FinanceChargePercentage = value;
                RaisePropertyChanged("FinanceChargePercentage");
             }
          }
       }

       public double FinanceChargeFlatRate
       {
          get
          {
             return _model.FinanceChargeFlatRate;
          }

          set
          {
             // Each finance charge amount is written independently; setting the flat rate neither
             // reads nor clears FinanceChargePercentage.
             if (value != _model.FinanceChargeFlatRate)
             {
                _model.FinanceChargeFlatRate = value;
                RaisePropertyChanged("FinanceChargeFlatRate");
             }
          }
       }
       #endregion INPUTPROPERTIES
    }
}
