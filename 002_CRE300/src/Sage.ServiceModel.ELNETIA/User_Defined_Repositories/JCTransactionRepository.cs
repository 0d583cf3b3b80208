using System;
using Sage.CRE300.Accounting.Domain;
using Sage.CRE300.Accounting.DAL;

namespace Sage.CRE300.Accounting
{
    public class JCTransactionRepository : IJCTransactionRepository, IDisposable
    {
        private Sage.Data.CRE.Transactional.DataFolder _dataFolder = null;
        private int _fileNum = 0;
        

        // mappers
        private JCNewTransactionDataMapper _jcNewTransactionDataMapper = null;

        #region Public Methods

        public void OpenSession(String dataFolder, int fileNum)
        {
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.NONE, "", "");
            _fileNum = fileNum;
        }

        /// <summary>
        /// JCNewTransactionDataMapper object used to translate DTOs to Conxion physical format
        /// </summary>
        private JCNewTransactionDataMapper JCNewTransactionDataMapper
        {
            get
            {
                if (_jcNewTransactionDataMapper == null)
                {
                    _jcNewTransactionDataMapper = new JCNewTransactionDataMapper();
                }
                return _jcNewTransactionDataMapper;
            }
        }

        /// <summary>
        /// Calculates the total amount of transaction lines against job cost for a given commitment
        /// The total includes the originating commitment transactions only
        /// </summary>
        /// <param name="commitment">the commitment number</param>
        /// <returns>the total amount of transaction lines against job cost for a given commitment</returns>
        public double GetTransactionsTotalForCommitment(String commitment)
        {
            double total = 0;

            if (_fileNum != 0) 
            {
                Sage.Data.CRE.Transactional.GenericRecord<JCNewTransaction> jcTran =
                    new global::Sage.Data.CRE.Transactional.GenericRecord<JCNewTransaction>(_fileNum,
                    _dataFolder, 1, this.JCNewTransactionDataMapper);

                //Find commitment transactions. 
                jcTran.Data = new JCNewTransaction();
                jcTran.Data.Commitment = commitment;
                jcTran.Data.CommitmentLineItem = 1;
                jcTran.Data.TransactionType = JCNewTransaction.TransactionTypeCODE.CommitmentOriginating;
                
                //loop and get all transactions for the given commitment. Calculate the total of the originating commitment transactions
                for (bool ok = jcTran.FetchGE(4, false); ok && jcTran.Data.Commitment == commitment; ok = jcTran.FetchNext(4, false))
                {
                    if (jcTran.Data.TransactionType == JCNewTransaction.TransactionTypeCODE.CommitmentOriginating)
                    {
                        total += jcTran.Data.Amount;
                    }
                }

            }
            return total;
        }

        #endregion
    
        #region IDisposable Members

        public void Dispose()
        {
            // Dispose of our managed resources
            Dispose(true);
            // The GC no longer needs to track this object 
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion
    }
}
