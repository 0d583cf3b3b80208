/*
 * Exposes a job record's AP and GL settings as properties for one setup page. Every property
 * except Name reads from and writes to the held JobAllFields, so a getter always returns the
 * record's current value. Each setter writes only when the new value differs from the stored one,
 * and then passes that property's name to RaisePropertyChanged. Assigning JobModel swaps in a
 * different record and then raises the name of every model-backed property, so one view model can
 * show another job without being rebuilt.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
    /// <summary>
    /// Represents the viewmodel for JC Job Setup AP and GL page
    /// </summary>
    public class JCJobSetupAPandGLPageViewModel : ViewModelBase
    {
       #region PRIVILEGEDMEMBERS
       /// <summary>
       /// Title text kept by the view model itself, not by the record, so it is not raised again
       /// when JobModel changes.
       /// </summary>
       private string _name;
       /// <summary>
       /// Record behind every property except Name; it must be non-null before any of those
       /// properties is read, because their getters use it with no check.
       /// </summary>
       private JobAllFields _model;
       #endregion PRIVILEGEDMEMBERS

       #region INIT
       /// <summary>
       /// Stores the given record as is, with no null check and no change names raised, so the
       /// first reads return whatever the record already holds.
       /// </summary>
       public JCJobSetupAPandGLPageViewModel(JobAllFields model)
       {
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
             // String != compares ordinally and case-sensitively, so changing "Job A" to "job a"
             // counts as a change, while assigning the same text again raises nothing.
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
             // Only a value that compares unequal to the held record replaces it and triggers the
             // notifications below.
             if (_model != value)
             {
                _model = value;
                RaisePropertyChanged("JobModel");
                // Must run after the assignment: each field-backed getter now reads the new
                // record, and without this call only the JobModel name would be raised even though
                // every field's value may have changed.
                RaisePropertyChangedForAllProperties();
             }
          }
       }

       /// <summary>
       /// Raises the 15 names of the field-backed properties, and each string must match a property
       /// name exactly. A new field-backed property needs its name added here, or it is not raised
       /// when the record is swapped. Name is left out because it is not read from the record.
       /// </summary>
       private void RaisePropertyChangedForAllProperties()
       {
          RaisePropertyChanged("OnHold");
          RaisePropertyChanged("ApprovalID");
          RaisePropertyChanged("APBankAccount");
          RaisePropertyChanged("LaborTaxGroup");
          RaisePropertyChanged("MaterialTaxGroup");
          RaisePropertyChanged("SubcontractTaxGroup");
          RaisePropertyChanged("EquipmentTaxGroup");
          RaisePropertyChanged("OverheadTaxGroup");
          RaisePropertyChanged("OtherTaxGroup");
          RaisePropertyChanged("CostAccountGroup");
          RaisePropertyChanged("CostAccountPrefix");
          RaisePropertyChanged("CostAccount");
          RaisePropertyChanged("CostofSalesAccount");
          RaisePropertyChanged("RevenueAccountJREVACC");
          RaisePropertyChanged("RevenueRecogMethod");
       }


       public bool OnHold
       {
          get
          {
             return _model.OnHold;
          }

          set
          {
             // For a bool the check is a plain comparison: with the record holding false,
             // assigning true writes and raises once, and assigning true a second time does
             // nothing.
             if (value != _model.OnHold)
             {
                _model.OnHold = value;
                RaisePropertyChanged("OnHold");
             }
          }
       }

       public string ApprovalID
       {
          get
          {
             return _model.ApprovalID;
          }

          set
          {
             if (value != _model.ApprovalID)
             {
                _model.ApprovalID = value;
                RaisePropertyChanged("ApprovalID");
             }
          }
       }

       public string APBankAccount
       {
          get
          {
             return _model.APBankAccount;
          }

          set
          {
             if (value != _model.APBankAccount)
             {
                _model.APBankAccount = value;
                RaisePropertyChanged("APBankAccount");
             }
          }
       }

       public string LaborTaxGroup
       {
          get
          {
             return _model.LaborTaxGroup;
          }

          set
          {
             if (value != _model.LaborTaxGroup)
             {
                _model.LaborTaxGroup = value;
                RaisePropertyChanged("LaborTaxGroup");
             }
          }
       }

       public string MaterialTaxGroup
       {
          get
          {
             return _model.MaterialTaxGroup;
          }

          set
          {
             if (value != _model.MaterialTaxGroup)
             {
                _model.MaterialTaxGroup = value;
                RaisePropertyChanged("MaterialTaxGroup");
             }
          }
       }

       public string SubcontractTaxGroup
       {
          get
          {
             return _model.SubcontractTaxGroup;
          }

          set
          {
             if (value != _model.SubcontractTaxGroup)
             {
                _model.SubcontractTaxGroup = value;
                RaisePropertyChanged("SubcontractTaxGroup");
             }
          }
       }

       public string EquipmentTaxGroup
       {
          get
          {
             return _model.EquipmentTaxGroup;
          }

          set
          {
             if (value != _model.EquipmentTaxGroup)
             {
                _model.EquipmentTaxGroup = value;
                RaisePropertyChanged("EquipmentTaxGroup");
             }
          }
       }

       public string OverheadTaxGroup
       {
          get
          {
             return _model.OverheadTaxGroup;
          }

          set
          {
             if (value != _model.OverheadTaxGroup)
             {
                _model.OverheadTaxGroup = value;
                RaisePropertyChanged("OverheadTaxGroup");
             }
          }
       }

       public string OtherTaxGroup
       {
          get
          {
             return _model.OtherTaxGroup;
          }

          set
          {
             if (value != _model.OtherTaxGroup)
             {
                _model.OtherTaxGroup = value;
                RaisePropertyChanged("OtherTaxGroup");
             }
          }
       }

       /// <summary>
       /// Short value passed straight to the record; no range check is made here, so any short
       /// reaches the model.
       /// </summary>
       public short CostAccountGroup
       {
          get
          {
             return _model.CostAccountGroup;
          }

          set
          {
             if (value != _model.CostAccountGroup)
             {
                _model.CostAccountGroup = value;
                RaisePropertyChanged("CostAccountGroup");
             }
          }
       }

       public string CostAccountPrefix
       {
          get
          {
             return _model.CostAccountPrefix;
          }

          set
          {
             if (value != _model.CostAccountPrefix)
             {
                _model.CostAccountPrefix = value;
                RaisePropertyChanged("CostAccountPrefix");
             }
          }
       }

       public string CostAccount
       {
          get
          {
             return _model.CostAccount;
          }

          set
          {
             if (value != _model.CostAccount)
             {
                _model.CostAccount = value;
                RaisePropertyChanged("CostAccount");
             }
          }
       }

       public string CostofSalesAccount
       {
          get
          {
             return _model.CostofSalesAccount;
          }

          set
          {
             if (value != _model.CostofSalesAccount)
             {
                _model.CostofSalesAccount = value;
                RaisePropertyChanged("CostofSalesAccount");
             }
          }
       }

       public string RevenueAccountJREVACC
       {
          get
          {
             return _model.RevenueAccountJREVACC;
          }

          set
          {
             if (value != _model.RevenueAccountJREVACC)
             {
                _model.RevenueAccountJREVACC = value;
                RaisePropertyChanged("RevenueAccountJREVACC");
             }
          }
       }

       /// <summary>
       /// Same unchecked short pass-through as CostAccountGroup; the record is written and the name
       /// raised only when the value differs from what is stored.
       /// </summary>
       public short RevenueRecogMethod
       {
          get
          {
             return _model.RevenueRecogMethod;
          }

          set
          {
             if (value != _model.RevenueRecogMethod)
             {
                _model.RevenueRecogMethod = value;
                RaisePropertyChanged("RevenueRecogMethod");
             }
          }
       }
       #endregion INPUTPROPERTIES
    }
}
