


/*
 * Pairs a job identifier with its description in a private struct, and the job string doubles as
 * the primary key. PrimaryKey and Job share one field, so they always agree. The Job and
 * Description setters notify through OnPropertyChanged.
 */
namespace Sage.CRE300.AccountingCore.Entities
{
    public class JCJobDescription : EntityBase<string>
    {
        #region Data
        private JCJobDescriptionData _data;
        private struct JCJobDescriptionData
        {
            internal string _Job;
            internal string _Description;
        }
        #endregion

        #region Custom Primary Key
        public override string PrimaryKey
        {
            get
            {
                return _data._Job;
            }
            // Writes the shared field without calling OnPropertyChanged, so setting the key here
            // gives listeners on Job no notice.
            set
            {
                _data._Job = value;
            }
        }
        #endregion

        #region Scalar Properties

        public string Job
        {
            get
            {
                return _data._Job;
            }
            set
            {
                _data._Job = value;
                OnPropertyChanged("Job");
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
