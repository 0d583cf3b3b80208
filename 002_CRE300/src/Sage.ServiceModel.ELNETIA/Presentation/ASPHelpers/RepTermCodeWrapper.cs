using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Wrapper for REP file custom description retrieval
    /// </summary>
    public class RepTermCodeWrapper
    {
        /// <summary>
        /// Replaces special keywords with custom terms
        /// </summary>
        /// <param name="input">The input string</param>
        /// <returns>The return string</returns>
        public static String ReplaceCustomDescriptions(String input)
        {
            // Capacity starts at twice the input length plus 100, so a 50-character input gets a
            // 200-character buffer. The input must not be null, because its Length is read here.
            int CharsAllowed = input.Length * 2 + 100;
            bool tobeContinued = false; // initialize flag
            StringBuilder repTermCode;
            do
            {
                // reinitialize REP file
                // Since Global tagging required REP file initialized with latest changes, tclPInvokeWrapperRepTermCode is called to initialize REP file for every input, especially in case of Job tagging.
                repTermCode = new StringBuilder(input, 0, input.Length, CharsAllowed);
                int ret = SafeNativeMethods.tclPInvokeWrapperRepTermCode(CharsAllowed, repTermCode);

                // A return of 1 is treated as "buffer too small", and the call is repeated with
                // double the capacity (200, 400, 800, ...). Any other value ends the loop.
                if (ret == 1)
                {
                    // double size and reallocate regional settings
                    CharsAllowed *= 2;
                    tobeContinued = true;     // ask for continuation
                }
                else
                {
                    tobeContinued = false;    // stop
                }
            }
            while (tobeContinued);
            return repTermCode.ToString();
        }

       /// <summary>
       /// Replaces special keywords with custom terms
       /// </summary>
       /// <param name="maxCharsAllowed">the length of the character buffer</param>
       /// <param name="input">The input string</param>
       /// <returns>The return string</returns>
        public static String ReplaceCustomDescriptions(int maxCharsAllowed, String input)
        {
            // The caller chooses the capacity, and the native call is made only once.
            StringBuilder repTermCode = new StringBuilder(input, 0, input.Length, maxCharsAllowed);
            int ret = SafeNativeMethods.tclPInvokeWrapperRepTermCode(maxCharsAllowed, repTermCode);
            return repTermCode.ToString();
        }
        
        /// <summary>
        /// This function is used to retrieve the list of items (custom and non custom) for checkbox field.
        /// </summary>
        /// <param name="fieldCode">Unique in-file code identifying field.</param>
        /// <param name="defaultCustomListItem">the default custom list item/</param>
        /// <returns>the string list of items</returns>
        public static List<String> GetCustomList(int fieldCode, out String defaultCustomListItem)
        {
            List<String> retList = new List<String>();

            int maxItemListLength = 1000;
            StringBuilder itemList = new StringBuilder(maxItemListLength);
            // This buffer stays at 50 characters and is reused on every retry. Only the item list
            // grows.
            StringBuilder defCustomListItem = new StringBuilder(50);
           
            int ret = 0;
            do
            {
                // A return of 2 repeats the call with a fresh list buffer. The size doubles after
                // each call, so the retries use 2000, 4000, ...
                itemList = new StringBuilder(maxItemListLength);
                ret = SafeNativeMethods.tclPInvokeWrapperGetCustomList(maxItemListLength, fieldCode, itemList, defCustomListItem);
                maxItemListLength *= 2;
            }
            while (ret == 2);
            
            defaultCustomListItem = defCustomListItem.ToString();
            // An empty result gives an empty list, because splitting an empty string would give
            // one empty item.
            if (itemList.ToString().Length > 0)
            {
                retList = itemList.ToString().Split(',').ToList();
            }

            return retList;

        }
        

        /// <summary>
        /// This function is used to Field Length.
        /// </summary>
        /// <param name="fieldCode">Unique in-file code identifying field.</param>
        /// <param name="sectionNumber">Unique in-section code identifying field</param>
        /// <returns>zero - if field not found or on error.</returns>
        public static int GetFieldWidth(int fieldCode, int sectionNumber)
        {
            return SafeNativeMethods.tclPInvokeWrapperGetFieldWidth(fieldCode, sectionNumber);
        }


        /// <summary>
        /// This function is used to Check if a field is allowed to be in the ALL CAPITAL or not.
        /// </summary>
        /// <param name="fieldCode">Unique in-file code identifying field.</param>
        /// <param name="sectionNumber">Unique in-section code identifying field</param>
        /// <returns>true - field is in all capital or not</returns>
        public static bool GetCapitals(int fieldCode, int sectionNumber)
        {
            int c = SafeNativeMethods.tclPInvokeWrapperGetCapitals(fieldCode, sectionNumber);
            // Any nonzero value counts as true.
            return (c == 0 ? false : true);
        } 
    }
}
