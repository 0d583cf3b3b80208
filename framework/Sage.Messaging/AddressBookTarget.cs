/*
 * Handles address book company messages. It reads the Company element of the typeDescriptor XML
 * and opens the company database named by its DataConnection URL, or else the session's folder. It
 * then runs parameterized SQL chosen by MessageId. Insert gives the company a new uppercase GUID
 * as its id and adds its street address if one is given. Update rewrites the company row and
 * replaces its street address only when a row was updated. Delete removes the addresses before the
 * company. The reply is a Company element carrying the id that was used.
 */
using System;
using System.Xml;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace Sage.Messaging
{
    /// <summary>
    /// The address book's message target (routed by ABMessageTargets.xml): InsertCompany, UpdateCompany and DeleteCompany
    /// messages write the companies (ABM_MASTER_COMPANY) and their street addresses (ABM_MASTER_ADDRESS) of the folder that the
    /// message's DataConnection names, else of the session's folder.
    /// </summary>
    public class AddressBookTarget : IMessageTarget
    {
        /// <summary>
        /// The ATYPE of a street address.
        /// </summary>
        private const short StreetAddressType = 1;

        /// <summary>
        /// A MessageId not listed runs no SQL but still returns a Company element with the ID
        /// attribute as the message gave it.
        /// </summary>
        public string ReceiveMessage(XmlElement typeDescriptor, object data)
        {
            XmlElement connection = (XmlElement)typeDescriptor.SelectSingleNode("DataConnection");
            CompanyDatabase database = CompanyDatabase.Open(connection != null ? connection.GetAttribute("URL") : CRESessionFactory.GetCRESession().CompanyDataFolder);
            XmlElement company = (XmlElement)typeDescriptor.SelectSingleNode("Company");
            string id = company.GetAttribute("ID");
            switch (typeDescriptor.GetAttribute("MessageId"))
            {
                case "InsertCompany":
                    // The message's ID is replaced, so the returned element reports this new key
                    // rather than the one sent.
                    id = Guid.NewGuid().ToString().ToUpperInvariant();
                    Execute(database, "INSERT INTO ABM_MASTER_COMPANY (CCTID, CNAME, CPRIPHN, CPRIFAX) VALUES (@1, @2, @3, @4)", id,
                        company.GetAttribute("Name"), company.GetAttribute("PrimaryPhone"), company.GetAttribute("PrimaryFax"));
                    XmlElement streetAddress = (XmlElement)company.SelectSingleNode("Address[@Type='Street']");
                    if (streetAddress != null)
                    {
                        Execute(database, "INSERT INTO ABM_MASTER_ADDRESS (ACTID, ATYPE, AADD1, AADD2, AADD3, AADD4, ACITY, ASTATE, APSTLCD) VALUES (@1, @2, @3, @4, @5, @6, @7, @8, @9)",
                            id, StreetAddressType, streetAddress.GetAttribute("Address1"), streetAddress.GetAttribute("Address2"), streetAddress.GetAttribute("Address3"),
                            streetAddress.GetAttribute("Address4"), streetAddress.GetAttribute("City"), streetAddress.GetAttribute("State"), streetAddress.GetAttribute("PostalCode"));
                    }
                    break;
                case "UpdateCompany":
                    // Holds the number of rows ExecuteNonQuery changed, so it is 0 when no company
                    // row has the id.
                    int updated = Execute(database, "UPDATE ABM_MASTER_COMPANY SET CNAME = @2, CPRIPHN = @3, CPRIFAX = @4 WHERE CCTID = @1", id,
                        company.GetAttribute("Name"), company.GetAttribute("PrimaryPhone"), company.GetAttribute("PrimaryFax"));
                    XmlElement address = (XmlElement)company.SelectSingleNode("Address[@Type='Street']");
                    // No company has the id (a customer not linked to the address book): its address has no company to belong to.
                    if (address != null && updated > 0)
                    {
                        // Deleting and then inserting replaces only the street address (ATYPE 1)
                        // and leaves the company's other address types alone.
                        Execute(database, "DELETE FROM ABM_MASTER_ADDRESS WHERE ACTID = @1 AND ATYPE = @2", id, StreetAddressType);
                        Execute(database, "INSERT INTO ABM_MASTER_ADDRESS (ACTID, ATYPE, AADD1, AADD2, AADD3, AADD4, ACITY, ASTATE, APSTLCD) VALUES (@1, @2, @3, @4, @5, @6, @7, @8, @9)",
                            id, StreetAddressType, address.GetAttribute("Address1"), address.GetAttribute("Address2"), address.GetAttribute("Address3"),
                            address.GetAttribute("Address4"), address.GetAttribute("City"), address.GetAttribute("State"), address.GetAttribute("PostalCode"));
                    }
                    break;
                case "DeleteCompany":
                    // Every address type of the company goes first, so no address row is left
                    // pointing at a company that was removed.
                    Execute(database, "DELETE FROM ABM_MASTER_ADDRESS WHERE ACTID = @1", id);
                    Execute(database, "DELETE FROM ABM_MASTER_COMPANY WHERE CCTID = @1", id);
                    break;
            }
            return string.Format("<Company ID=\"{0}\"/>", id);
        }

        private static int Execute(CompanyDatabase database, string sql, params object[] values)
        {
            using (var command = database.CreateCommand(sql))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // Values bind by position: Execute(db, sql, id, name) sets @1 = id and @2 =
                    // name, so each SQL text must number its parameters in the order its values
                    // are passed.
                    command.Parameters.AddWithValue("@" + (i + 1), values[i]);
                }
                return command.ExecuteNonQuery();
            }
        }
    }
}
