using System;
using System.Collections;
using System.Linq;


namespace Sage.CRE300.Accounting
{
    /// <summary>
    /// Helper class used to manage attachments on a transaction 
    /// </summary>
    public class AttachmentsHelper
    {
        /// <summary>
        /// Takes the note and passed in arraylist, turns it into a string and returns it
        /// </summary>
        /// <param name="notes"></param>
        /// <param name="links"></param>
        /// <returns></returns>
        public static string FormatAttachments(string notes, ArrayList links)
        {
            string returnStr = string.Empty;
            if (null != links)
            {
                returnStr += string.Join("|", links.ToArray());
            }
            returnStr += "||";
            if (false==string.IsNullOrEmpty(notes))
            {
                returnStr += notes;
            }
            return returnStr;
        }

        /// <summary>
        /// Parses the url and the note from the given string preparing them to be put into the
        /// note and urlList controls.
        /// </summary>
        /// <param name="attachments"></param>
        /// <param name="notes"></param>
        /// <param name="links"></param>
        public static void ParseAttachments(string attachments, out string notes, out ArrayList links)
        {
            int delim = attachments.IndexOf("||");
            string linksStr = attachments.Substring(0, delim);
            notes = attachments.Substring(delim+2);

            if(string.IsNullOrEmpty(linksStr))
            {
                links = new ArrayList();
            }
            else
            {
                links = new ArrayList( linksStr.Split('|') );
            }
        
        }
    }
}
