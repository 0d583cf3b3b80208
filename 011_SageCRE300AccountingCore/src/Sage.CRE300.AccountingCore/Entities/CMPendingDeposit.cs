/*
 * Holds one pending deposit record in a private struct of six values. Each value has a property
 * whose setter stores it and then calls OnPropertyChanged with that property's name. No separate
 * key is stored. PrimaryKey is built from BankAccount, DepositDate and DepositID on each read and
 * split back into them on write, so the key and those properties cannot drift apart. Until they
 * are set, the strings are null and both DateTime values are DateTime.MinValue.
 */
using System;

namespace Sage.CRE300.AccountingCore.Entities
{
    public class CMPendingDeposit : EntityBase<CMPendingDepositKey>
    {
        #region Data
        /// <summary>
        /// _data is a field, not a property, so the setters below change the stored struct in place
        /// rather than a copy.
        /// </summary>
        private CMPendingDepositData _data;
        private struct CMPendingDepositData
        {
            internal string _BankAccount;
            internal DateTime _DepositDate;
            internal string _DepositID;
            internal string _ApplicationofOrigin;
            internal string _OperatorStamp;
            internal DateTime _DateTimeStamp;
        }
        #endregion

        #region Custom Primary Key
        public override CMPendingDepositKey PrimaryKey
        {
            get
            {
                // A new key object is built on every read, so changing the members of the returned
                // key leaves this entity untouched; assign PrimaryKey instead.
                return new CMPendingDepositKey()
                {
                    BankAccount = BankAccount,
					DepositDate = DepositDate,
					DepositID = DepositID,
				};
            }
            set
            {
				// The assignments go through the public setters, so one key assignment notifies
				// BankAccount, DepositDate and DepositID before the final PrimaryKey notification.
				BankAccount = value.BankAccount;
				DepositDate = value.DepositDate;
				DepositID = value.DepositID;

				OnPropertyChanged("PrimaryKey");
            }
        }
        #endregion

        #region Scalar Properties
        public string BankAccount
        {
            get
            {
                return _data._BankAccount;
            }
            set
            {
                _data._BankAccount = value;
                OnPropertyChanged("BankAccount");
            }
        }
        public DateTime DepositDate
        {
            get
            {
                return _data._DepositDate;
            }
            set
            {
                _data._DepositDate = value;
                OnPropertyChanged("DepositDate");
            }
        }
        public string DepositID
        {
            get
            {
                return _data._DepositID;
            }
            set
            {
                _data._DepositID = value;
                OnPropertyChanged("DepositID");
            }
        }
        public string ApplicationofOrigin
        {
            get
            {
                return _data._ApplicationofOrigin;
            }
            set
            {
                _data._ApplicationofOrigin = value;
                OnPropertyChanged("ApplicationofOrigin");
            }
        }
        public string OperatorStamp
        {
            get
            {
                return _data._OperatorStamp;
            }
            set
            {
                _data._OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }
        public DateTime DateTimeStamp
        {
            get
            {
                return _data._DateTimeStamp;
            }
            set
            {
                _data._DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }
        #endregion

    }    
}
