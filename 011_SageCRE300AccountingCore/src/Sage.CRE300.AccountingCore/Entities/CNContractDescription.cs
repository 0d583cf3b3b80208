

/*
 * Pairs a contract identifier with its description, both held in a private struct, and uses the
 * contract string as the primary key. PrimaryKey and Contract read and write the same field, so
 * they always return the same value. Only the Contract and Description setters call
 * OnPropertyChanged.
 */
namespace Sage.CRE300.AccountingCore.Entities
{
    public class CNContractDescription : EntityBase<string>
    {
        #region Data
        private CNContractDescriptionData _data;
        private struct CNContractDescriptionData
        {
            internal string _Contract;
            internal string _Description;
        }
        #endregion

        #region Custom Primary Key
        public override string PrimaryKey
        {
            get
            {
                return _data._Contract;
            }
            // This setter calls no OnPropertyChanged, unlike the Contract setter, so a change made
            // through PrimaryKey is reported under neither name.
            set
            {
                _data._Contract = value;
            }
        }
        #endregion

        #region Scalar Properties

        public string Contract
        {
            get
            {
                return _data._Contract;
            }
            set
            {
                _data._Contract = value;
                OnPropertyChanged("Contract");
            }
        }
        public string Description
        {
            get
            {
                return _data._Description;
            }
            set
            {
                _data._Description = value;
                OnPropertyChanged("Description");
            }
        }
        #endregion
    }
}
