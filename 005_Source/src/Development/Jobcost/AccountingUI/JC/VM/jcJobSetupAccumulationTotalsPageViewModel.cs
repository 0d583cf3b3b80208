/*
 * Exposes twenty double total fields of a job record as properties for the accumulation totals
 * page. Each getter reads the held JobAllFields directly. Each setter writes to it only when the
 * value differs, then passes the property's name to RaisePropertyChanged. Setting JobModel swaps
 * the record and raises all twenty names, so values read afterwards come from the new record.
 */
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AccountingUI.JC
{
   /// <summary>
   /// Represents the viewmodel for the setup account total page
   /// </summary>
   public class JCJobSetupAccumulationTotalsPageViewModel : ViewModelBase
   {
      /// <summary>
      /// Page title stored in the view model rather than the record, and therefore absent from the
      /// names raised on a record swap.
      /// </summary>
      private string _name;
      /// <summary>
      /// Record that all twenty totals read and write; a null record makes any total's getter
      /// throw, because none of them checks it.
      /// </summary>
      private JobAllFields _model;

      #region INIT
      /// <summary>
      /// Saves the record reference and raises nothing; the totals are not copied out, so later
      /// reads always come from the record.
      /// </summary>
      public JCJobSetupAccumulationTotalsPageViewModel(JobAllFields model)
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
            // Compares the text ordinally, so only a real difference in characters stores the new
            // title and raises Name.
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
            // Nothing is raised unless the new record compares unequal to the current one.
            if (_model != value)
            {
               _model = value;
               RaisePropertyChanged("JobModel");
               // Called after the field is replaced, so every raised total name refers to a getter
               // that already reads the new record; leaving it out would raise only JobModel.
               RaisePropertyChangedForAllProperties();
            }
         }
      }


      /// <summary>
      /// Raises the twenty field-backed names: eight estimate totals, six commitment totals and six
      /// invoiced-commitment totals. The strings must match the property names exactly, including
      /// spellings such as TotalEquipmentCommitmnt, or the matching property is not announced.
      /// </summary>
      private void RaisePropertyChangedForAllProperties()
      {
         RaisePropertyChanged("TotalLaborEstimate");
         RaisePropertyChanged("TotalLaborUnitsEst");
         RaisePropertyChanged("TotalMaterialEstimate");
         RaisePropertyChanged("TotalSubcontractEst");
         RaisePropertyChanged("TotalEquipmentEstimate");
         RaisePropertyChanged("TotalEquipmentUnitsEst");
         RaisePropertyChanged("TotalOverheadEstimate");
         RaisePropertyChanged("TotalOtherEstimate");
         RaisePropertyChanged("TotalLaborCommitment");
         RaisePropertyChanged("TotalMaterialCommitment");
         RaisePropertyChanged("TotalSubCommitment");
         RaisePropertyChanged("TotalEquipmentCommitmnt");
         RaisePropertyChanged("TotalOverheadCommitment");
         RaisePropertyChanged("TotalOtherCommitment");
         RaisePropertyChanged("CommitmentInvoicdLabr");
         RaisePropertyChanged("CommitmentInvcedMatrl");
         RaisePropertyChanged("CommitmentInvoicedSub");
         RaisePropertyChanged("CommitmentInvcdEqpmnt");
         RaisePropertyChanged("CommitmentInvcedOvrhd");
         RaisePropertyChanged("CommitmentInvoicdOthr");
      }

      public double TotalLaborEstimate
      {
         get
         {
            return _model.TotalLaborEstimate;
         }

         set
         {
            // Doubles compare exactly: with 5000 stored, assigning 5000.0 writes nothing, but
            // 5000.01 writes and raises TotalLaborEstimate.
            if (value != _model.TotalLaborEstimate)
            {
               _model.TotalLaborEstimate = value;
               RaisePropertyChanged("TotalLaborEstimate");
            }
         }
      }

      public double TotalLaborUnitsEst
      {
         get
         {
            return _model.TotalLaborUnitsEst;
         }

         set
         {
            // Unit totals are doubles like the money totals, with no rounding, so 37.5 reaches the
            // record as given.
            if (value != _model.TotalLaborUnitsEst)
            {
               _model.TotalLaborUnitsEst = value;
               RaisePropertyChanged("TotalLaborUnitsEst");
            }
         }
      }

      public double TotalMaterialEstimate
      {
         get
         {
            return _model.TotalMaterialEstimate;
         }

         set
         {
            if (value != _model.TotalMaterialEstimate)
            {
               _model.TotalMaterialEstimate = value;
               RaisePropertyChanged("TotalMaterialEstimate");
            }
         }
      }
      public double TotalSubcontractEst
      {
         get
         {
            return _model.TotalSubcontractEst;
         }

         set
         {
            if (value != _model.TotalSubcontractEst)
            {
               _model.TotalSubcontractEst = value;
               RaisePropertyChanged("TotalSubcontractEst");
            }
         }
      }
      public double TotalEquipmentEstimate
      {
         get
         {
            return _model.TotalEquipmentEstimate;
         }

         set
         {
            if (value != _model.TotalEquipmentEstimate)
            {
               _model.TotalEquipmentEstimate = value;
               RaisePropertyChanged("TotalEquipmentEstimate");
            }
         }
      }

      public double TotalEquipmentUnitsEst
      {
         get
         {
            return _model.TotalEquipmentUnitsEst;
         }

         set
         {
            // No sign or range check is made; a negative units figure is stored and raised like
            // any other change.
            if (value != _model.TotalEquipmentUnitsEst)
            {
               _model.TotalEquipmentUnitsEst = value;
               RaisePropertyChanged("TotalEquipmentUnitsEst"); 
            }
         }
      }

      public double TotalOverheadEstimate
      {
         get
         {
            return _model.TotalOverheadEstimate;
         }

         set
         {
            if (value != _model.TotalOverheadEstimate)
            {
               _model.TotalOverheadEstimate = value;
               RaisePropertyChanged("TotalOverheadEstimate");
            }
         }
      }

      public double TotalOtherEstimate
      {
         get
         {
            return _model.TotalOtherEstimate;
         }

         set
         {
            if (value != _model.TotalOtherEstimate)
            {
               _model.TotalOtherEstimate = value;
               RaisePropertyChanged("TotalOtherEstimate");
            }
         }
      }

      /// <summary>
      /// Commitment totals begin here and differ from the estimates only in which record field they
      /// read and write.
      /// </summary>
      public double TotalLaborCommitment
      {
         get
         {
            return _model.TotalLaborCommitment;
         }

         set
         {
            if (value != _model.TotalLaborCommitment)
            {
               _model.TotalLaborCommitment = value;
               RaisePropertyChanged("TotalLaborCommitment");
            }
         }
      }

      public double TotalMaterialCommitment
      {
         get
         {
            return _model.TotalMaterialCommitment;
         }

         set
         {
            if (value != _model.TotalMaterialCommitment)
            {
               _model.TotalMaterialCommitment = value;
               RaisePropertyChanged("TotalMaterialCommitment");
            }
         }
      }

      public double TotalSubCommitment
      {
         get
         {
            return _model.TotalSubCommitment;
         }

         set
         {
            if (value != _model.TotalSubCommitment)
            {
               _model.TotalSubCommitment = value;
               RaisePropertyChanged("TotalSubCommitment");
            }
         }
      }

      public double TotalEquipmentCommitmnt
      {
         get
         {
            return _model.TotalEquipmentCommitmnt;
         }

         set
         {
            if (value != _model.TotalEquipmentCommitmnt)
            {
               _model.TotalEquipmentCommitmnt = value;
               RaisePropertyChanged("TotalEquipmentCommitmnt");
            }
         }
      }

      public double TotalOverheadCommitment
      {
         get
         {
            return _model.TotalOverheadCommitment;
         }

         set
         {
            if (value != _model.TotalOverheadCommitment)
            {
               _model.TotalOverheadCommitment = value;
               RaisePropertyChanged("TotalOverheadCommitment");
            }
         }
      }

      public double TotalOtherCommitment
      {
         get
         {
            return _model.TotalOtherCommitment;
         }

         set
         {
            if (value != _model.TotalOtherCommitment)
            {
               _model.TotalOtherCommitment = value;
               RaisePropertyChanged("TotalOtherCommitment");
            }
         }
      }

      /// <summary>
      /// First of six invoiced-commitment totals, each a direct pass-through to the record field of
      /// the same name.
      /// </summary>
      public double CommitmentInvoicdLabr
      {
         get
         {
            return _model.CommitmentInvoicdLabr;
         }

         set
         {
            // NaN never compares equal, so assigning NaN always writes and raises, while 0.0 and
            // -0.0 count as the same value and raise nothing.
            if(value != _model.CommitmentInvoicdLabr){
               _model.CommitmentInvoicdLabr = value;
               RaisePropertyChanged("CommitmentInvoicdLabr");
            }
         }
      }

      public double CommitmentInvcedMatrl
      {
         get
         {
            return _model.CommitmentInvcedMatrl;
         }

         set
         {
            if(value != _model.CommitmentInvcedMatrl){
               _model.CommitmentInvcedMatrl = value;
               RaisePropertyChanged("CommitmentInvcedMatrl");
            }
         }
      }

      public double CommitmentInvoicedSub
      {
         get
         {
            return _model.CommitmentInvoicedSub;
         }

         set
         {
            if(value != _model.CommitmentInvoicedSub){
               _model.CommitmentInvoicedSub = value;
               RaisePropertyChanged("CommitmentInvoicedSub");
            }
         }
      }

      public double CommitmentInvcdEqpmnt
      {
         get
         {
            return _model.CommitmentInvcdEqpmnt;
         }

         set
         {
            if(value != _model.CommitmentInvcdEqpmnt){
               _model.CommitmentInvcdEqpmnt = value;
               RaisePropertyChanged("CommitmentInvcdEqpmnt");
            }
         }
      }

      public double CommitmentInvcedOvrhd
      {
         get
         {
            return _model.CommitmentInvcedOvrhd;
         }

         set
         {
            if(value != _model.CommitmentInvcedOvrhd){
               _model.CommitmentInvcedOvrhd = value;
               RaisePropertyChanged("CommitmentInvcedOvrhd");
            }
         }
      }

      public double CommitmentInvoicdOthr
      {
         get
         {
            return _model.CommitmentInvoicdOthr;
         }

         set
         {
            // Last name in RaisePropertyChangedForAllProperties; a new total added after it needs
            // its own entry there to be raised on a record swap.
            if(value != _model.CommitmentInvoicdOthr){
               _model.CommitmentInvoicdOthr = value;
               RaisePropertyChanged("CommitmentInvoicdOthr");
            }
         }
      }
      #endregion INPUTPROPERTIES
   } 
}
