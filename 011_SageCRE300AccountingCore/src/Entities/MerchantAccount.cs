/*
 * Holds a merchant account record in a private struct, keyed by its account ID string. PrimaryKey
 * and MerchantAccountID read and write the same field. Each setter reports only its own name to
 * OnPropertyChanged, so setting one of them does not report the other.
 */
namespace Sage.CRE300.AccountingCore.Entities
{
	using System;
	
	public class MerchantAccount : EntityBase<string>
	{
		private MerchantAccountData _data;
		
		public override string PrimaryKey
		{
			get
			{
				return _data._MerchantAccountID;
			}
			set
			{
				_data._MerchantAccountID = value;
				OnPropertyChanged("PrimaryKey");
			}
		}
		
		public string MerchantAccountID
		{
			get
			{
				return _data._MerchantAccountID;
			}
			set
			{
				_data._MerchantAccountID = value;
				OnPropertyChanged("MerchantAccountID");
			}
		}
		public string SPSMerchantID
		{
			get
			{
				return _data._SPSMerchantID;
			}
			set
			{
				_data._SPSMerchantID = value;
				OnPropertyChanged("SPSMerchantID");
			}
		}
		/// <summary>
		/// Held and returned as plain text, exactly as assigned; nothing here transforms it.
		/// </summary>
		public string SPSMerchantKey
		{
			get
			{
				return _data._SPSMerchantKey;
			}
			set
			{
				_data._SPSMerchantKey = value;
				OnPropertyChanged("SPSMerchantKey");
			}
		}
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
		
		
		/// <summary>
		/// Strings start as null and the timestamp as default(DateTime) until they are assigned.
		/// </summary>
		private struct MerchantAccountData
		{
			internal string _MerchantAccountID;
			internal string _SPSMerchantID;
			internal string _SPSMerchantKey;
			internal string _BankAccount;
			internal DateTime _DateTimeStamp;
		}
	}
}
