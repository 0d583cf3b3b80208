/*
 * Mirrors customer rows of a DataTable as Company entries in an address book by sending XML
 * messages through the working set's message board. On activation it reads credentials from the
 * working set, finds the table by name, and, if the column mapped to "ID" exists, hooks three
 * table events. A column edit on a row without an ID inserts a company and writes the returned ID
 * back; a committed row sends an update; a row being deleted sends a delete. Each handler logs and
 * swallows its own exceptions.
 */
using System;
using System.Collections;
using System.Data;
using Sage.AOF;
using System.Xml;
using Sage.Diagnostics;
using System.Xml.Serialization;
using System.IO;
using Sage.Messaging;
using Sage.Configuration;
using Sage.Data.CRE;
 
namespace Sage.Business.CRE.AccountsReceivable 
{
    /// <summary>
    /// Used to synchronize CMAST data rows with Address Book (AB) Messaging API
    /// <para />
    /// This agent sends "AddressBookTarget" messages to the AB Messaging API.
    /// <para />
    /// This agent syncs rows in data tables containing customer information.
    /// <para />
    /// It does NOT sync other information from the CMAST file such as contact information.
    /// </summary>
    public class SynchronizeARABCustomersAgent : Agent
    {
        #region Public Interface
        #region Working Sets
        /// <summary>
        /// Working set keys holding the credentials; because these are static, changing them
        /// affects every instance of the agent.
        /// </summary>
        public static string UserIDWorkingSetName = "ARSyncUserID";
        public static string PasswordWorkingSetName = "ARSyncPassword";

        /// <summary>
        /// Working set key of a DataSet to search for DataTableName; if it is empty or absent,
        /// GetTable looks for the table directly in the working set.
        /// </summary>
        private string _sDataSetName = "";
        public string DataSetName
        {
            get { return _sDataSetName; }
            set { _sDataSetName = value; }
        }

        private string _sDataTableName = "";
        public string DataTableName
        {
            get { return _sDataTableName; }
            set { _sDataTableName = value; }
        }    

        /// <summary>
        /// Sent as the UID attribute of the Security element in every message; OnActivate replaces
        /// it when the working set holds UserIDWorkingSetName.
        /// </summary>
        private string _sUserID = "";
        public string UserID
        {
            get { return _sUserID; }
            set { _sUserID = value; }
        }

        /// <summary>
        /// Sent as the Password attribute alongside UserID and likewise overwritten from the
        /// working set on activation.
        /// </summary>
        private string _sPassword="";
        public string Password
        {
            set { _sPassword = value; }
        }
        #endregion

        #region Relative Addressing (remapping field numbers)
        // 
        // Relative Adressing defines a mapping for this agent.
        // This is useful for OEM customization where the fields in the datatable/working set may differ from the application's natively supplied files.
        //

        private Hashtable _fieldMap;
        /// <summary>
        /// Keys are address book attribute names written on the Company element, values are column
        /// names in the table; the "ID" and "Name" keys are read directly, so both must be present.
        /// </summary>
        public Hashtable ABEntityToARCustomerMap
        {
            get { return _fieldMap; }
            set { _fieldMap = value; }
        }

        private Hashtable _addressMap;
        /// <summary>
        /// Same key/value convention, written as attributes of the nested Address element of update
        /// messages.
        /// </summary>
        public Hashtable ABAddressToARCustomerMap
        {
            get { return _addressMap; }
            set { _addressMap = value; }
        }
        #endregion
        #endregion
        #region Agent Operation
        protected override void OnActivate()
        {
 
            // Credentials are read before the handlers are attached, so messages raised by later
            // edits carry them.
            if ((UserIDWorkingSetName != null) && (UserIDWorkingSetName.Length > 0) && (this.workingSet.Contains(UserIDWorkingSetName)))
            {
                _sUserID = workingSet.GetValue(UserIDWorkingSetName).ToString();
            }
            if ((PasswordWorkingSetName != null) && (PasswordWorkingSetName.Length > 0) && (this.workingSet.Contains(PasswordWorkingSetName)))
            {
                _sPassword = workingSet.GetValue(PasswordWorkingSetName).ToString();
            }


            DataTable dt = GetTable();
            // Handlers are attached only when the table exists and has the column named by the
            // "ID" mapping, the column that carries the address book ID.
            if ((dt != null) && (dt.Columns.Contains(_fieldMap["ID"].ToString()))) // only sync if field map is filled in
            {
                dt.ColumnChanged += new DataColumnChangeEventHandler(dt_ColumnChanged);
                dt.RowChanged += new DataRowChangeEventHandler(dt_RowChanged);
                dt.RowDeleting += new DataRowChangeEventHandler(dt_RowDeleting);
            }
 
        }
        #endregion
 
        #region Internal Functions
       /// <summary>
        /// dt_ColumnChanged will fulfill the process of adding new rows to DataTable and syncdata with AddressBook.
        /// </summary>
        /// <param name="sender">DataTable that is being updated</param>
        /// <param name="e">Event information</param>
        private void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Fires on every column edit, including the edit PopulateABCompanyGUID makes when it
            // stores the new ID; that nested call finds the ID non-empty and stops, so it does not
            // loop.
            try
            {
                DataRow dr = e.Row;
                if (dr != null)
                {
                    PopulateABCompanyGUID(dr);
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and swallowed so a failed address book call never aborts the
                // edit in progress.
                EventLogger.WriteMessage(GetType().Name, String.Format("Customer Synchronization failed during Column Changed.\n\n" +
                                                           "See next event for exception details."), MessageType.Information);
                EventLogger.LogException(exc);
            }
        }

        /// <summary>
        /// dt_RowChanged will fulfil the process of monitoring data changes to update Address Book accordingly.
        /// </summary>
        /// <param name="sender">DataTable that is monitored</param>
        /// <param name="e">Event information</param>
        private void dt_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                // RowChanged also fires for adds and edits; a row is Unchanged only after
                // AcceptChanges has committed it, so updates are sent once per commit rather than
                // per edit.
                if ((dr != null) && (DataRowState.Unchanged == dr.RowState))
                {
                    SynchronizeDataRowToAB(dr);
                }
            }
            catch (Exception exc)
            {
                EventLogger.WriteMessage(GetType().Name, String.Format("Customer Synchronization failed during Row Changed.\n\n" +
                                                           "See next event for exception details."), MessageType.Information);
                EventLogger.LogException(exc);
            }
        }

        /// <summary>
        /// dt_RowDeleting will fulfill the process of deleting Datatable rows and it should delete the Datatable row in Address Book also.
        /// </summary>
        /// <param name="sender">DataTable's row that is being deleting</param>
        /// <param name="e">Event information</param>
        private void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // RowDeleting fires before the row is marked deleted, while its current ID value can
            // still be read; after deletion reading it would throw.
            try
            {
                DataRow dr = e.Row;
                if (dr != null)
                {
                    RemoveABCompany(dr);
                }
            }
            catch (Exception exc)
            {
                EventLogger.WriteMessage(GetType().Name, String.Format("Customer Synchronization failed during Row Deleted.\n\n" +
                                                           "See next event for exception details."), MessageType.Information);
                EventLogger.LogException(exc);
            }
        }


        /// <summary>
        /// GetTable will find the Datatable and Dataset and return the DataTable.
        /// </summary>
        /// <returns>Returns updated DataTable</returns>
        private DataTable GetTable()
        {
            DataTable dt = null;
            // Lookup order: no table name gives null; otherwise the table inside the named DataSet
            // wins, and the working set entry named DataTableName is used only if that fails.
            if ((DataTableName == null) || (DataTableName.Length == 0))
            {
                return dt;
            }

            DataSet ds = null;
            if ((DataSetName != null) && (DataSetName.Length > 0) && (this.workingSet.Contains(DataSetName)))
            {
                ds = (DataSet)this.workingSet.GetValue(DataSetName);
            }

            if ((ds != null) && (ds.Tables.Contains(DataTableName)))
            {
                dt = ds.Tables[DataTableName];
            }

            if ((dt == null) && (this.workingSet.Contains(DataTableName)))
            {
                dt = (DataTable)this.workingSet.GetValue(DataTableName);
            }
            return dt;
        }

        private IMessageBoard _msgBoard;
        private IMessageBoard MessageBoard
        {
            get
            {
                // Created on first use and kept for the agent's lifetime, so the routing catalog
                // file is loaded only once.
                if (null == _msgBoard)
                {
                    _msgBoard = this.workingSet.MessageBoard(WorkingSetScope.RequestCoherent);
                    _msgBoard.RoutingCatalogPersist.LoadFrom(PathRegistrar.ResolveUrl("tsPath://Shared/ABMessageTargets.xml"));
                }
                return _msgBoard;
            }
        }


        private string SendMessage(String sTypeDescriptor, String sExtendedXMLContents)
        {
            MessageTypeDescriptor td = new MessageTypeDescriptor(sTypeDescriptor);
            // Every message carries the licence, security and optional connection elements ahead
            // of the caller's XML.
            td.ExtendedXml = ABLibraryInformation + sExtendedXMLContents;
            // Synchronous: the returned string is the response XML that PopulateABCompanyGUID
            // parses for the new ID.
            return MessageBoard.SendMessage(td.Xml, new IntPtr());
        }

        private void PostMessage(String sTypeDescriptor, String sExtendedXMLContents)
        {
            MessageTypeDescriptor td = new MessageTypeDescriptor(sTypeDescriptor);
            td.ExtendedXml = ABLibraryInformation + sExtendedXMLContents;
            MessageBoard.PostMessage(td.Xml, new IntPtr(), new PostMessageReturnImpl());
        }


        private static string ABEntityType
        {
            get
            {
                return "Company";
            }
        }

        private static string ABAddressType
        {
            get
            {
                return "Street";
            }
        }

        /// <summary>
        /// Rebuilt for each message, so changes to UserID or the connection are picked up; the
        /// result is a sequence of sibling elements, not a single-rooted document.
        /// </summary>
        private string ABLibraryInformation
        {
            get
            {
                System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                XmlTextWriter xw = new XmlTextWriter(stringWriter);
                xw.WriteStartElement("LibraryLicense");
                xw.WriteAttributeString("Name", "AddressBookTarget");
                xw.WriteAttributeString("ID", "00000000-0000-0000-0000-000000000000");
                xw.WriteEndElement();

                xw.WriteStartElement("Security");
                xw.WriteAttributeString("UID", _sUserID);
                xw.WriteAttributeString("Password", _sPassword);
                xw.WriteEndElement();

                // Optional
                AccountingConnectionInfo aci = (AccountingConnectionInfo)CurrentConnectionInfo.GetAccountingInfo();
                // The DataConnection element is omitted when no accounting connection information
                // is available.
                if (null != aci)
                {
                    xw.WriteStartElement("DataConnection");
                    xw.WriteAttributeString("URL", aci.Database);
                    xw.WriteEndElement();
                }

                xw.Flush();
                xw.Close();
                return stringWriter.ToString();
            }
        }

        private void SynchronizeDataRowToAB(DataRow dr)
        {
            if (null != dr)
            {
                // The message type is formed by concatenation, e.g. "Update" + "Company" gives
                // "UpdateCompany".
                SendMessage("Update" + ABEntityType, CustomerRowToABXML(dr));
            }
         }

        private void PopulateABCompanyGUID(DataRow dr)
        {
            // Only rows whose mapped ID column is empty are inserted; a row that already has an ID
            // is left alone.
            if (null != dr && dr[_fieldMap["ID"].ToString()].ToString().Length == 0)
            {
                System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                XmlTextWriter xw = new XmlTextWriter(stringWriter);
                xw.WriteStartElement(ABEntityType);
                xw.WriteAttributeString("Name", dr[_fieldMap["Name"].ToString()].ToString());
                xw.WriteEndElement();
                xw.Flush();
                xw.Close();

                // The insert sends only the Name attribute, e.g. <Company Name="..."/>, and waits
                // for the response.
                string sResponse = SendMessage("Insert" + ABEntityType, stringWriter.ToString());
                MessageResponseCollection mrc = new MessageResponseCollection(sResponse);
                // The ID is written back only when exactly one success comes back; otherwise it
                // stays empty and the next column edit on that row tries the insert again.
                if (mrc.SuccessCount == 1)
                {
                    dr[_fieldMap["ID"].ToString()] = ExtractIDFromMessageResponse(((Sage.Messaging.IMessageResponse)mrc.Successes.Item(0)).Xml);
                }
            }
        }

        private static string ExtractIDFromMessageResponse(string strResponse)
        {
            // Expects a response whose root element has a Company child with an ID attribute; a
            // missing node or attribute raises NullReferenceException, which the calling handler
            // logs.
            XmlDocument xmldoc = new XmlDocument();
            // A null resolver stops the parser from fetching external resources referenced by the
            // response.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(strResponse);
 
            XmlElement xmlEnvelope = xmldoc.DocumentElement;
            XmlNode xmlMessageType = xmlEnvelope.SelectSingleNode(ABEntityType);
            XmlAttribute xmlAttr = xmlMessageType.Attributes["ID"];
            return xmlAttr.Value;
        }

        private void RemoveABCompany(DataRow dr)
        {
            // Rows never given an ID were never inserted, so no delete is sent for them.
            if (null != dr && dr[_fieldMap["ID"].ToString()].ToString().Length > 0)
            {
                System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                XmlTextWriter xw = new XmlTextWriter(stringWriter);
                xw.WriteStartElement(ABEntityType);
                xw.WriteAttributeString("ID", dr[_fieldMap["ID"].ToString()].ToString());
                xw.Flush();
                xw.Close();
                SendMessage("Delete" + ABEntityType, stringWriter.ToString());
            }
        }

        private string CustomerRowToABXML(DataRow dr)
        {
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();

            if (null != dr)
            {
                XmlTextWriter xw = new XmlTextWriter(stringWriter);
                    xw.WriteStartElement(ABEntityType);

                    // Hashtable enumeration order is not fixed, so attribute order varies; every
                    // mapped column must exist in the row or the indexer throws. Example: key
                    // "Name" mapped to column C writes Name="<value of C>".
                    foreach (DictionaryEntry de in _fieldMap)
                    {
                        xw.WriteAttributeString(de.Key.ToString(), dr[de.Value.ToString()].ToString());
                    }

                        // Address fields from _addressMap go into one nested element tagged
                        // Type="Street", giving <Company ...><Address Type="Street"
                        // .../></Company>.
                        xw.WriteStartElement("Address");
                        xw.WriteAttributeString("Type", ABAddressType);
                        foreach (DictionaryEntry de in _addressMap)
                        {
                            xw.WriteAttributeString(de.Key.ToString(), dr[de.Value.ToString()].ToString());
                        }
                        xw.WriteEndElement();

                    xw.WriteEndElement();
                xw.Flush();
                xw.Close();
            }
            // A null row yields an empty string.
            return stringWriter.ToString();
        }
 
        #endregion
    }
}
