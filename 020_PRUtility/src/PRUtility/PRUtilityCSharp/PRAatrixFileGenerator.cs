/*
 * Adds small data holders to the Aatrix file generator: read-only holiday pay amount and date
 * accessors, two record types that tie custom calculations to Aatrix tax types, and numeric pay
 * type codes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Sage.STO.AatrixIntegration;
using Sage.Windows.Forms.CRE.Shared;
using AatrixUtility;

namespace PRUtility
{
    partial class PRAatrixFileGenerator : AatrixFileGenerator
    {
        internal sealed partial class HolidayPay
        {
            public double Amount => _holidayPayAmount;

            public DateTime? Date => _holidayDate;
        }

        #region Custom Calc types
        // used for the older custom calculations
        internal class CustomCalculation
        {
            public string keyIdentifier;
            public string calcType;
            public UInt32 AatrixTaxType;
        }

        internal class CustomCalculation2
        {
            public string GroupIdentifier;
            public string State;
            public string KeyIdentifier;
            public string CalcType;
            public UInt32 AatrixTaxType;
            public Int16 SubjectToMethod = 1; //PRAATRIX_CALC_SUBJTOUSE_SUMMED
            public List<string> TaxIds = new List<string>();

            /// <summary>
            /// Leaves KeyIdentifier and CalcType null and TaxIds empty, with SubjectToMethod at its
            /// initializer value of 1.
            /// </summary>
            internal CustomCalculation2()
            {

            }

            /// <summary>
            /// Passes 1 as the subject-to method, the same value the field initializer gives.
            /// </summary>
            internal CustomCalculation2(string keyId, string calcType)
                : this(keyId, calcType, 1) //PRAATRIX_CALC_SUBJTOUSE_SUMMED
            {
            }

            internal CustomCalculation2(string keyId, string calcType, Int16 subjectToMethod)
            {
                // The key is also added to TaxIds, so a calculation built this way starts with its
                // own key as its only tax id.
                this.KeyIdentifier = keyId;
                this.TaxIds.Add(keyId);
                this.CalcType = calcType;
                this.SubjectToMethod = subjectToMethod;
            }
        }
        #endregion
        #region Pay Types
        /// <summary>
        /// The values are explicit and skip 4 to 9, so CASH_FRINGE stays 10; new members must not
        /// shift the existing numbers.
        /// </summary>
        public enum PayTypes
        {
            REGULAR = 1,
            OVERTIME = 2,
            DOUBLETIME = 3,
            CASH_FRINGE = 10,
        }
        #endregion
    }
}
