using System.Collections.Generic;

using Sage.ELNETIA.CRESTO.Interfaces; //For STOSession type
using Sage.BCM.DataTypes; //For AssemblyLocation type
using Sage.BCM.Security.SecurityManager;
using Sage.Data.CRE.Transactional;
using Sage.Data.CRE.Interfaces;
using Sage.Data.CRE.Marshal;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.DAL;
using Sage.CRE300.Accounting.Tools;
using Sage.CRE300.Accounting.DAL.HelperEntitites;
using Sage.CRE300.Accounting.Domain;
using Utils = Sage.CRE300.Accounting.Tools.Utils;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Interface used for creating a Cash Management Repository
    /// </summary>
    public interface ICMMasterRepository
    {
        //******** BANK ACCOUNTS ********
        ICMBankAccount Get(string key);
        IEnumerable<IBankAccountListItem> GetAPBankAccountListItems();
        IBankAccountListItem GetAPBankAccountListItemByBankAccount(string bankAccount);
        IEnumerable<IBankAccountListItem> GetARBankAccountListItems();


        string GetGLCashAccountByARBank(string bankAccount);

        bool LockBankAccount(string bankAccount);

        bool UnlockBankAccount();


        //******** Numbering Control ********
        bool ReadLastNumber(string key, out double value);

        void WriteLastNumber(string key, double value);

        void UpdateLastNumber(string key, double value);

        bool LockLastNumber(string key);

        bool UnlockLastNumber();
        
    }
}
