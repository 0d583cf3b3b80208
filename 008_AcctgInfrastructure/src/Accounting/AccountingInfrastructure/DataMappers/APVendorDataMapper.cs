/*
 * Maps AP vendor records between named data columns and the properties of an APVendor object, one
 * column at a time. GetFields supplies the full list of column names, and GetKeyFields names the
 * column behind each key number, so a caller knows what to read and how records are keyed.
 * SetField copies one column value into the object, unboxing it to the property's exact type and
 * turning DBNull into null for the nullable dates. GetField reads one property back out as a boxed
 * object. BeginLoadData and EndLoadData only forward to the object's INotifyLoadData
 * implementation when it has one, and the mapper keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Implements a data mapper that is used by the Sage.Data.CRE.Provider.SageDataProvider class to retrieve 
    /// and save APVendor Entities.
    /// </summary>
    /// <remarks>
    /// This class will not necessarily be referenced in your program code, since it is used by Sage.Data.CRE.Provider.SageDataProvider.
    /// </remarks>
    /// <seealso cref="Sage.Data.CRE.IDataMapper"/>
    public class APVendorDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards the start of a load to the object when it implements INotifyLoadData. Any other
        /// object, including null, is left alone, and no exception is raised. The mapper records
        /// nothing itself, so a repeated or unpaired call changes nothing here; what such a call
        /// does depends entirely on the object's own implementation.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // The as cast yields null instead of throwing when the object lacks the interface or
            // is itself null. That is what lets the null check below turn this method into a no-op
            // for plain objects.
            INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.BeginLoadData();
        }

        /// <summary>
        /// Counterpart of BeginLoadData with the same forwarding rule: only an INotifyLoadData
        /// object is told. SetField writes properties one column at a time, so bracketing those
        /// calls with this pair lets such an object tell where a batch of writes begins and ends.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            // Same null-tolerant cast as in BeginLoadData; an object without the interface simply
            // gets no notification.
            INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.EndLoadData();
        }

        /// <summary>
        /// Indicates the Sage 300 SMEs alternate keys. This is used to map the column name(s),
        /// when it is not possible to do it programmatically. In addition, the Sage.Data.CRE.Provider.SageDataProvider
        /// class will enumerate this enum, by calling the GetKeyFields method one time for each constant.
        /// </summary>
        public enum AlternateKey
        {
            /// <summary>
            /// The primary key
            /// </summary>
            Primary_Key = 0,

            /// <summary>
            /// The VNAME alternate key
            /// </summary>
            VNAME = 28,

            /// <summary>
            /// The VCOMPID alternate key
            /// </summary>
            VCOMPID = 30
        }

        #region IDataMapper Members

        /// <summary>
        /// Returns every column name this mapper knows, in a fixed order. The names here are the
        /// exact strings SetField and GetField switch on, so adding a column means adding it in all
        /// three places. A name listed here but missing from SetField would be silently ignored on
        /// load, and one missing from GetField would read back as null.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // A fresh list is built on each call, so a caller can sort or trim the result without
            // affecting what the next call returns. The 181 Add calls below fix the order the
            // caller receives.
            List<string> fields = new List<string>();

            // VENDOR comes first and is also the sole column of the primary key, key 0 in
            // GetKeyFields. It maps to the Vendor property.
            fields.Add("VENDOR");
            // VNAME is both an ordinary column, mapped to Name, and the only column of alternate
            // key 28.
            fields.Add("VNAME");
            fields.Add("VADDR1");
            fields.Add("VADDR2");
            // The address and contact columns through VCEML2 are all strings in SetField, so each
            // value must be a string or null. DBNull is not accepted for them.
            fields.Add("VCITY");
            fields.Add("VSTATE");
            fields.Add("VZIP");
            fields.Add("VPHONE");
            fields.Add("VFAX");
            fields.Add("VCNAME1");
            fields.Add("VCTELE1");
            fields.Add("VCEXT1");
            fields.Add("VCEML1");
            fields.Add("VCNAME2");
            fields.Add("VCTELE2");
            fields.Add("VCEXT2");
            fields.Add("VCEML2");
            // From here the column types mix. VTYPE and VDAYTYP are Int16 in SetField, VINACT is
            // bool, VDSCPCT is double and VDSCDAY is ushort, so the value supplied for each name
            // must already be boxed as that exact type.
            fields.Add("VTYPE");
            fields.Add("VCUST");
            fields.Add("VINACT");
            fields.Add("VDSCPCT");
            fields.Add("VDSCDAY");
            fields.Add("VPMTDAY");
            fields.Add("VDAYTYP");
            fields.Add("VMDRATE");
            fields.Add("VPPSRAT");
            fields.Add("VPTYPE");
            fields.Add("VGLEXP");
            fields.Add("VCCPAY");
            fields.Add("VJCPHS");
            fields.Add("VJCCAT");
            fields.Add("VTAXGRP");
            fields.Add("VTAXCOL");
            fields.Add("VICODE1");
            fields.Add("VICODE2");
            fields.Add("VDCODE");
            fields.Add("VSTBDTL");
            fields.Add("VONEINV");
            // VBNKID is set from a uint and VBNKACT from a string. The bank columns use several
            // integer widths, so check the cast in SetField before changing the source type of any
            // of them.
            fields.Add("VBNKID");
            fields.Add("VBNKACT");
            fields.Add("VATYPE");
            fields.Add("VPNOTE");
            // VPDATE is the first of the columns held as nullable DateTime on the object. SetField
            // accepts DBNull for these and stores null.
            fields.Add("VPDATE");
            fields.Add("VTITLE");
            fields.Add("VINSTID");
            fields.Add("VBNKBR");
            fields.Add("VCBKACT");
            fields.Add("VBNKTT");
            fields.Add("VPMTREF");
            // From VFM1099 to VCANSIN the columns are strings, bools, Int16 codes, doubles and
            // nullable dates. VCANSIN is the only one among them set from a uint.
            fields.Add("VFM1099");
            fields.Add("VFEDID");
            fields.Add("VTIDNAM");
            fields.Add("VSCNTIN");
            fields.Add("V1099");
            fields.Add("VPRATTY");
            fields.Add("VGENPPS");
            fields.Add("VENTITY");
            fields.Add("VGSTXMT");
            fields.Add("VABN");
            fields.Add("VACN");
            fields.Add("VTAXFIL");
            fields.Add("VDECLDT");
            fields.Add("VVARCER");
            fields.Add("VVARSD");
            fields.Add("VEXPNUM");
            fields.Add("VEXPCER");
            fields.Add("VEXMTSD");
            fields.Add("VEXMTED");
            fields.Add("VGROREV");
            fields.Add("VTY1099");
            fields.Add("VTYDED");
            fields.Add("VLY1099");
            fields.Add("VLYDED");
            fields.Add("VNY1099");
            fields.Add("VNYDED");
            fields.Add("VCANFMT");
            fields.Add("VCANRCT");
            fields.Add("VCANBN1");
            fields.Add("VCANBN2");
            fields.Add("VCANFIR");
            fields.Add("VCANMI");
            fields.Add("VCANLST");
            fields.Add("VCANRAN");
            fields.Add("VCANSIN");
            // VOAMT through VOREC are five doubles, followed by VAUTO as a uint.
            fields.Add("VOAMT");
            fields.Add("VODSC");
            fields.Add("VRETAIN");
            fields.Add("VMDHELD");
            fields.Add("VOREC");
            fields.Add("VAUTO");
            // The last-invoice columns are a string, a nullable date and a double. The last-check
            // columns are a string, a uint, a nullable date and a double.
            fields.Add("VLSTINV");
            fields.Add("VLSTIDT");
            fields.Add("VLSTIA");
            fields.Add("VLSTCBK");
            fields.Add("VLSTCHK");
            fields.Add("VLSTCDT");
            fields.Add("VLSTCA");
            // Eighteen double totals in three groups of six map to the YTD, LastYr and NextYr
            // properties. They are read and written independently, with no cross-check between
            // them.
            fields.Add("VYTDAMT");
            fields.Add("VYTDDO");
            fields.Add("VYTDDT");
            fields.Add("VYTDDL");
            fields.Add("VYTDMD");
            fields.Add("VYTDPD");
            fields.Add("VLYAMT");
            fields.Add("VLYDO");
            fields.Add("VLYDT");
            fields.Add("VLYDL");
            fields.Add("VLYMD");
            fields.Add("VLYPD");
            fields.Add("VNYAMT");
            fields.Add("VNYDO");
            fields.Add("VNYDT");
            fields.Add("VNYDL");
            fields.Add("VNYMD");
            fields.Add("VNYPD");
            fields.Add("VUSELW");
            // The next 54 columns form six blocks of nine, one block each for the GenLiab/GL,
            // Auto, WorkComp, Umbrella, Custom1 and Custom2 properties. Each block runs:
            // proof-required flag, per-commitment flag, company, policy number, received date,
            // override flag, effective date, expiration date, limit. The names are not built from
            // one pattern (compare VGLRPC with VAIRPC, VWCRD with VUIRD, VUOVRD with VAIOVRD), so
            // copy them exactly rather than deriving them.
            fields.Add("VGLIPR");
            fields.Add("VGLRPC");
            fields.Add("VGLICMP");
            fields.Add("VGLIPOL");
            fields.Add("VGLIRD");
            fields.Add("VGLOVRD");
            fields.Add("VGLIEFF");
            fields.Add("VGLIEXP");
            fields.Add("VGLILIM");
            fields.Add("VAIPR");
            fields.Add("VAIRPC");
            fields.Add("VAICMP");
            fields.Add("VAIPOL");
            fields.Add("VAIRD");
            fields.Add("VAIOVRD");
            fields.Add("VAIEFF");
            fields.Add("VAIEXP");
            fields.Add("VAILIM");
            fields.Add("VWCIPR");
            fields.Add("VWCRPC");
            fields.Add("VWCICMP");
            fields.Add("VWCIPOL");
            fields.Add("VWCRD");
            fields.Add("VWCOVRD");
            fields.Add("VWCIEFF");
            fields.Add("VWCIEXP");
            fields.Add("VWCILIM");
            fields.Add("VUIPR");
            fields.Add("VUIRPC");
            fields.Add("VUICMP");
            fields.Add("VUIPOL");
            fields.Add("VUIRD");
            fields.Add("VUOVRD");
            fields.Add("VUIEFF");
            fields.Add("VUIEXP");
            fields.Add("VUILIM");
            fields.Add("VM1IPR");
            fields.Add("VM1RPC");
            fields.Add("VM1ICMP");
            fields.Add("VM1IPOL");
            fields.Add("VM1RD");
            fields.Add("VM1OVRD");
            fields.Add("VM1IEFF");
            fields.Add("VM1IEXP");
            fields.Add("VM1ILIM");
            fields.Add("VM2IPR");
            fields.Add("VM2IRPC");
            fields.Add("VM2ICMP");
            fields.Add("VM2IPOL");
            fields.Add("VM2IRD");
            fields.Add("VM2OVRD");
            fields.Add("VM2IEFF");
            fields.Add("VM2IEXP");
            fields.Add("VM2ILIM");
            // VHOLD through VPMDED are a byte status, a bool and then five doubles.
            fields.Add("VHOLD");
            fields.Add("VINCLD");
            fields.Add("VPAMT");
            fields.Add("VPRETP");
            fields.Add("VPDSC");
            fields.Add("VPRETH");
            fields.Add("VPMDED");
            // VCOMPID is the single column of alternate key 30 and maps to ABCompanyID.
            fields.Add("VCOMPID");
            fields.Add("VOSTMP");
            // VDSTMP and VTSTMP are two columns for one property. SetField merges the date part of
            // the first and the time part of the second into DateTimeStamp, and GetField returns
            // that whole DateTimeStamp for either name.
            fields.Add("VDSTMP");
            fields.Add("VTSTMP");

            // Each call returns its own list, so any change a caller makes to the result stays
            // with that caller.
            return fields;
        }

        //Give Table Structure
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            //List to hold fields to return
            List<string> fields = new List<string>();
           //Indicates which alternate key is being asked for
            switch (keyNum)
            {
                // Key numbers match the AlternateKey values exactly, so keyNum 0 yields a
                // one-element list holding VENDOR. Each key here is a single column; a composite
                // key would add more names to the same list, in key order.
                case 0: //Primary Key  //this is 0 in the alternate key section above 
                    fields.Add("VENDOR");
                    break;
                //Alternate key ID: 28 on VendorEntity   
                case 28: //VNAME  //this is 28 in the alternate key section above 
                    // keyNum 28, the VNAME alternate key, yields ["VNAME"]. The number is the
                    // enum's value, not a position in GetFields.
                    fields.Add("VNAME");
                    break;
                //Alternate key ID: 30 on VendorEntity  
                case 30://VCOMPID  //this is 30 in the alternate key section above 
                    // keyNum 30 yields ["VCOMPID"]. If a constant is added to AlternateKey without
                    // a case here, the call for that constant ends in the default branch below.
                    fields.Add("VCOMPID");
                    break;
                //Alternate key values only 0, 28 and 30 are used for this VendorEntity
                default:
                    // Any other number, such as 1 or 29, throws NotImplementedException rather
                    // than returning an empty list. A caller therefore cannot treat an unknown key
                    // as having no columns.
                    throw new NotImplementedException();
            }

            // Reached only for 0, 28 and 30, so the returned list always holds exactly one name.
            return fields;
        }

        /// <summary>
        /// Copies one column value into the matching APVendor property. Each value is unboxed with
        /// a direct cast, so it must arrive boxed as the exact target type. A boxed int for an
        /// Int16 column throws InvalidCastException, and a null for a bool, double or integer
        /// column throws NullReferenceException. Only the nullable date columns accept DBNull. A
        /// failure affects only the column being set; properties set by earlier calls stay as they
        /// are.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            //Cast it so it can be mapped to a VendorEntity
            APVendor vendorEntity = dataObject as APVendor;
            // A null object, or one of another type, leaves vendorEntity null. The method then
            // returns before touching any property, so a mismatched call is a silent no-op.
            if (vendorEntity == null)
                return;
           //Enter each field to set
            switch (fieldName)
            {
                // String columns cast with (string). A null value passes through and is stored as
                // null, while a DBNull value throws InvalidCastException because DBNull is not a
                // string.
                case "VENDOR":   //Vendor ID
                    vendorEntity.Vendor = (string)value;
                    break;
                case "VNAME":    //Vendor Name
                    vendorEntity.Name = (string)value;
                    break;
                case "VADDR1":   //Vendor Address 1
                    vendorEntity.Address1 = (string)value;
                    break;
                case "VADDR2":   //Vendor Address 2
                    vendorEntity.Address2 = (string)value;
                    break;
                case "VCITY":    //Vendor City
                    vendorEntity.City = (string)value;
                    break;
                case "VSTATE":   //Vendor State
                    vendorEntity.State = (string)value;
                    break;
                case "VZIP":
                    vendorEntity.ZIP = (string)value;
                    break;
                case "VPHONE":
                    vendorEntity.Telephone = (string)value;
                    break;
                case "VFAX":
                    vendorEntity.FaxNumber = (string)value;
                    break;
                case "VCNAME1":
                    vendorEntity.Contact1Name = (string)value;
                    break;
                case "VCTELE1":
                    vendorEntity.Contact1Telephone = (string)value;
                    break;
                case "VCEXT1":
                    vendorEntity.Contact1Extension = (string)value;
                    break;
                case "VCEML1":
                    vendorEntity.Contact1EmailAddress = (string)value;
                    break;
                case "VCNAME2":
                    vendorEntity.Contact2Name = (string)value;
                    break;
                case "VCTELE2":
                    vendorEntity.Contact2Telephone = (string)value;
                    break;
                case "VCEXT2":
                    vendorEntity.Contact2Extension = (string)value;
                    break;
                case "VCEML2":
                    vendorEntity.Contact2EmailAddress = (string)value;
                    break;
                // The Int16 cast is an unboxing conversion, not a numeric one: a boxed short 3
                // works, but a boxed int 3 or byte 3 throws InvalidCastException. The same
                // exact-type rule holds for the ushort, uint, byte and double casts below.
                case "VTYPE":
                    vendorEntity.Type = (Int16)value;
                    break;
                case "VCUST":
                    vendorEntity.CustomerNumber = (string)value;
                    break;
                case "VINACT":
                    // bool columns need a boxed bool. An integer 0 or 1 is not converted and
                    // throws.
                    vendorEntity.Inactive = (bool)value;
                    break;
                case "VDSCPCT":
                    // Doubles are stored as given, with no rounding or range check, so 2.5 stays
                    // 2.5 and a negative value is kept.
                    vendorEntity.DiscountPercent = (double)value;
                    break;
                case "VDSCDAY":
                    // DiscountDays and PaymentDays take a boxed ushort, so the source must already
                    // be unsigned 16-bit. A boxed int, even 10, throws.
                    vendorEntity.DiscountDays = (ushort)value;
                    break;
                case "VPMTDAY":
                    vendorEntity.PaymentDays = (ushort)value;
                    break;
                case "VDAYTYP":
                    vendorEntity.PmtDaysType = (Int16)value;
                    break;
                case "VMDRATE":
                    vendorEntity.WorkersCompRate = (double)value;
                    break;
                case "VPPSRAT":
                    vendorEntity.MiscDeduction2Rate = (double)value;
                    break;
                case "VPTYPE":
                    vendorEntity.DefaultPaymentType = (Int16)value;
                    break;
                case "VGLEXP":
                    vendorEntity.ExpenseAccount = (string)value;
                    break;
                case "VCCPAY": 
                    vendorEntity.CreditCardPayable = (string)value;
                    break;
                case "VJCPHS":
                    vendorEntity.CostCode = (string)value;
                    break;
                case "VJCCAT":
                    vendorEntity.Category = (string)value;
                    break;
                case "VTAXGRP":
                    vendorEntity.VendorTaxGroup = (string)value;
                    break;
                case "VTAXCOL":
                    vendorEntity.PrefilledTaxAmount = (Int16)value;
                    break;
                case "VICODE1":
                    vendorEntity.InvoiceCode1Default = (string)value;
                    break;
                case "VICODE2":
                    vendorEntity.InvoiceCode2Default = (string)value;
                    break;
                case "VDCODE":
                    vendorEntity.DistCodeDefault = (string)value;
                    break;
                case "VSTBDTL":
                    vendorEntity.CheckStubDetail = (Int16)value;
                    break;
                case "VONEINV":
                    vendorEntity.OneInvoiceperCheck = (bool)value;
                    break;
                case "VBNKID":
                    // BankID takes a boxed uint. VBNKBR, VCANSIN, VAUTO and VLSTCHK use the same
                    // unsigned 32-bit cast.
                    vendorEntity.BankID = (uint)value;
                    break;
                case "VBNKACT":
                    vendorEntity.BankAccount = (string)value;
                    break;
                case "VATYPE":
                    vendorEntity.AccountType = (Int16)value;
                    break;
                case "VPNOTE":
                    vendorEntity.PrenoteOnly = (bool)value;
                    break;
                case "VPDATE":
                    // Nullable date pattern: DBNull becomes null on the property, and anything
                    // else is unboxed to DateTime?. A boxed DateTime is stored as is, and a plain
                    // null also ends up null. Every assignment in this switch that casts to
                    // DateTime? sits inside this same check; only VDSTMP and VTSTMP differ.
                    if (value is DBNull)
                        vendorEntity.PrenoteDate = null;
                    else
                        vendorEntity.PrenoteDate = (DateTime?)value;
                    break;
                case "VTITLE":
                    vendorEntity.TitleofAccount = (string)value;
                    break;
                case "VINSTID":
                    // InstitutionID and TransactionType take ushort, while BranchRoutingNumber
                    // takes uint. If these are mixed up at the source, only that one column
                    // throws, and the columns already set stay in place.
                    vendorEntity.InstitutionID = (ushort)value;
                    break;
                case "VBNKBR":
                    vendorEntity.BranchRoutingNumber =(uint)value;
                    break;
                case "VCBKACT":
                    vendorEntity.CanadianBankAccount = (string)value;
                    break;
                case "VBNKTT":
                    vendorEntity.TransactionType = (ushort)value;
                    break;
                case "VPMTREF":
                    vendorEntity.PaymentReference = (string)value;
                    break;
                case "VFM1099":
                    vendorEntity.ReceivesForm1099 = (bool)value;
                    break;
                case "VFEDID":
                    vendorEntity.RecipientID = (string)value;
                    break;
                case "VTIDNAM":
                    vendorEntity.RecipientTaxIDName = (string)value;
                    break;
                case "VSCNTIN":
                    vendorEntity.SecondTINNotice = (bool)value;
                    break;
                case "V1099":
                    vendorEntity.FormType = (Int16)value;
                    break;
                case "VPRATTY":
                    vendorEntity.Grossproceedstoatty = (bool)value;
                    break;
                case "VGENPPS":
                    vendorEntity.GeneratePaymentSummary = (bool)value;
                    break;
                case "VENTITY":
                    vendorEntity.EntityType = (Int16)value;
                    break;
                case "VGSTXMT":
                    vendorEntity.GSTExempt = (bool)value;
                    break;
                case "VABN":
                    vendorEntity.AustralianBusNumber = (string)value;
                    break;
                case "VACN":
                    vendorEntity.AustralianCompNumber = (string)value;
                    break;
                case "VTAXFIL":
                    vendorEntity.TaxFileNumber = (string)value;
                    break;
                case "VDECLDT":
                    // Same DBNull-to-null handling as VPDATE. A value of any other type, such as a
                    // date held as a string, throws InvalidCastException at the cast.
                    if (value is DBNull)
                        vendorEntity.DeclarationSignedDate = null;
                    else
                        vendorEntity.DeclarationSignedDate = (DateTime?)value;
                    break;
                case "VVARCER":
                    vendorEntity.VariationCertificateNum = (string)value;
                    break;
                case "VVARSD":
                    if (value is DBNull)
                        vendorEntity.VariationStartDate = null;
                    else
                        vendorEntity.VariationStartDate = (DateTime?)value;
                    break;
                case "VEXPNUM":
                    vendorEntity.ReportExemptNumber = (string)value;
                    break;
                case "VEXPCER":
                    vendorEntity.DeductExemptCertNum = (string)value;
                    break;
                case "VEXMTSD":
                    if (value is DBNull)
                        vendorEntity.ExemptionStartDate = null;
                    else
                        vendorEntity.ExemptionStartDate = (DateTime?)value;
                    break;
                case "VEXMTED":
                    if (value is DBNull)
                        vendorEntity.ExemptionExpiryDate = null;
                    else
                        vendorEntity.ExemptionExpiryDate = (DateTime?)value;
                    break;
                case "VGROREV":
                    vendorEntity.Grossrevenue = (double)value;
                    break;
                case "VTY1099":
                    vendorEntity.AmtPaidThisYr = (double)value;
                    break;
                case "VTYDED":
                    vendorEntity.MiscDedc2AmtDedThsYr = (double)value;
                    break;
                case "VLY1099":
                    vendorEntity.AmtPaidLastYr = (double)value;
                    break;
                case "VLYDED":
                    vendorEntity.MiscDedc2AmtDedLstYr = (double)value;
                    break;
                case "VNY1099":
                    vendorEntity.AmtPaidNextYr = (double)value;
                    break;
                case "VNYDED":
                    vendorEntity.MiscDedc2AmtDedNxtYr = (double)value;
                    break;
                case "VCANFMT":
                    vendorEntity.ReceivesFormT5018 = (bool)value;
                    break;
                case "VCANRCT":
                    vendorEntity.RecipientType = (Int16)value;
                    break;
                case "VCANBN1":
                    vendorEntity.BusinessNameLine1 = (string)value;
                    break;
                case "VCANBN2":
                    vendorEntity.BusinessNameLine2 = (string)value;
                    break;
                case "VCANFIR":
                    vendorEntity.FirstName = (string)value;
                    break;
                case "VCANMI":
                    vendorEntity.MiddleInitial = (string)value;
                    break;
                case "VCANLST":
                    vendorEntity.LastName = (string)value;
                    break;
                case "VCANRAN":   
                    vendorEntity.RecipientAccountNumber = (string)value;
                    break;
                case "VCANSIN":
                    // SocialInsuranceNumber is unboxed as uint, so a boxed int or long holding the
                    // same digits throws.
                    vendorEntity.SocialInsuranceNumber = (uint)value;
                    break;
                case "VOAMT":
                    vendorEntity.OutstndgAmount = (double)value;
                    break;
                case "VODSC":
                    vendorEntity.OutstndgDiscount = (double)value;
                    break;
                case "VRETAIN":
                    vendorEntity.RetainageBeingHeld = (double)value;
                    break;
                case "VMDHELD":
                    vendorEntity.WorkersCompWithheld = (double)value;
                    break;
                case "VOREC":
                    vendorEntity.OpenPaymentsbyCC = (double)value;
                    break;
                case "VAUTO":
                    // LastAutoNumberUsed is stored exactly as loaded; SetField neither increments
                    // nor checks it.
                    vendorEntity.LastAutoNumberUsed = (uint)value;
                    break;
                case "VLSTINV":
                    vendorEntity.LastInvoice = (string)value;
                    break;
                case "VLSTIDT":
                    if (value is DBNull)
                        vendorEntity.LastInvDate = null;
                    else
                        vendorEntity.LastInvDate = (DateTime?)value;
                    break;
                case "VLSTIA":
                    vendorEntity.LastInvAmount = (double)value;
                    break;
                case "VLSTCBK":
                    vendorEntity.LastCheckBankAcct = (string)value;
                    break;
                case "VLSTCHK":
                    vendorEntity.LastCheck = (uint)value;
                    break;
                case "VLSTCDT":
                    if (value is DBNull)
                        vendorEntity.LastCheckDate = null;
                    else
                        vendorEntity.LastCheckDate = (DateTime?)value;
                    break;
                case "VLSTCA":
                    vendorEntity.LastCheckAmount = (double)value;
                    break;
                case "VYTDAMT":
                    // The YTD, LastYr and NextYr totals are set independently. Nothing here checks
                    // that they agree or that one group was loaded before another.
                    vendorEntity.YTDAmount = (double)value;
                    break;
                case "VYTDDO":
                    vendorEntity.YTDDiscountOffered = (double)value;
                    break;
                case "VYTDDT":
                    vendorEntity.YTDDiscountTaken = (double)value;
                    break;
                case "VYTDDL":
                    vendorEntity.YTDDiscountLost = (double)value;
                    break;
                case "VYTDMD":
                    vendorEntity.YTDWorkersComp = (double)value;
                    break;
                case "VYTDPD":
                    vendorEntity.YTDPaid = (double)value;
                    break;
                case "VLYAMT":
                    vendorEntity.LastYrAmount = (double)value;
                    break;
                case "VLYDO":
                    vendorEntity.LastYrDiscOfrd = (double)value;
                    break;
                case "VLYDT":
                    vendorEntity.LastYrDiscTakn = (double)value;
                    break;
                case "VLYDL":
                    vendorEntity.LastYrDiscLost = (double)value;
                    break;
                case "VLYMD":
                    vendorEntity.LastYrWorkersComp = (double)value;
                    break;
                case "VLYPD":
                    vendorEntity.LastYrAmtPaid = (double)value;
                    break;
                case "VNYAMT":
                    vendorEntity.NextYrAmount = (double)value;
                    break;
                case "VNYDO":
                    vendorEntity.NextYrDiscOfrd = (double)value;
                    break;
                case "VNYDT":
                    vendorEntity.NextYrDiscTakn = (double)value;
                    break;
                case "VNYDL":
                    vendorEntity.NextYrDiscLost = (double)value;
                    break;
                case "VNYMD":
                    vendorEntity.NextYrWorkersComp = (double)value;
                    break;
                case "VNYPD":
                    vendorEntity.NextYrAmtPaid = (double)value;
                    break;
                case "VUSELW":
                    vendorEntity.ReceivesLienWaiver = (bool)value;
                    break;
                case "VGLIPR":
                    // Start of the six insurance blocks, which all have the same shape. The
                    // proof-required, per-commitment and override columns take bools, company and
                    // policy take strings, and the limit takes a double. The received, effective
                    // and expiration dates use the DBNull pattern.
                    vendorEntity.GenLiabInsProofReq = (bool)value;
                    break;
                case "VGLRPC":
                    vendorEntity.GLInsReqreperCommtmnt = (bool)value;
                    break;
                case "VGLICMP":
                    vendorEntity.GLInsCompany = (string)value;
                    break;
                case "VGLIPOL":
                    vendorEntity.GLInsPolicyNumber = (string)value;
                    break;
                case "VGLIRD":
                    if (value is DBNull)
                        vendorEntity.GLInsReceivedDt = null;
                    else
                        vendorEntity.GLInsReceivedDt = (DateTime?)value;
                    break;
                case "VGLOVRD":
                    vendorEntity.GLInsOverride = (bool)value;
                    break;
                case "VGLIEFF":
                    if (value is DBNull)
                        vendorEntity.GLInsEffectiveDt = null;
                    else
                        vendorEntity.GLInsEffectiveDt = (DateTime?)value;
                    break;
                case "VGLIEXP":
                    if (value is DBNull)
                        vendorEntity.GLInsExpirationDt = null;
                    else
                        vendorEntity.GLInsExpirationDt = (DateTime?)value;
                    break;
                case "VGLILIM":
                    vendorEntity.GLInsLimit = (double)value;
                    break;
                case "VAIPR":
                    vendorEntity.AutoInsProofReq = (bool)value;
                    break;
                case "VAIRPC":
                    vendorEntity.AutInsReqrperCommtmnt = (bool)value;
                    break;
                case "VAICMP":
                    vendorEntity.AutoInsCompany = (string)value;
                    break;
                 case "VAIPOL":
                    vendorEntity.AutoInsPolicyNum = (string)value;
                    break;
                case "VAIRD":
                    if (value is DBNull)
                        vendorEntity.AutoInsReceivedDt = null;
                    else
                        vendorEntity.AutoInsReceivedDt = (DateTime?)value;
                    break;
                case "VAIOVRD":
                    vendorEntity.AutoInsOverride = (bool)value;
                    break;
                case "VAIEFF":
                    if (value is DBNull)
                        vendorEntity.AutoInsEffectDt = null;
                    else
                        vendorEntity.AutoInsEffectDt = (DateTime?)value;
                    break;
                case "VAIEXP":
                    if (value is DBNull)
                        vendorEntity.AutoInsExpirDt = null;
                    else
                        vendorEntity.AutoInsExpirDt = (DateTime?)value;
                    break;
                case "VAILIM":
                    vendorEntity.AutoInsLimit = (double)value;
                    break;
                case "VWCIPR":
                    vendorEntity.WorkCompInsProofReq = (bool)value;
                    break;
                case "VWCRPC":
                    vendorEntity.WrkCmpReqrperCommtmnt = (bool)value;
                    break;
                case "VWCICMP":
                    vendorEntity.WorkCompInsCmpany = (string)value;
                    break;
                case "VWCIPOL":
                    vendorEntity.WorkCompPolicyNum = (string)value;
                    break;
                case "VWCRD":
                    if (value is DBNull)
                        vendorEntity.WorkCompInsReceivedDt = null;
                    else
                        vendorEntity.WorkCompInsReceivedDt = (DateTime?)value;
                    break;
                case "VWCOVRD":
                    vendorEntity.WorkCompInsOverride = (bool)value;
                    break;
                case "VWCIEFF":
                    if (value is DBNull)
                        vendorEntity.WorkCompEffectDt = null;
                    else
                        vendorEntity.WorkCompEffectDt = (DateTime?)value;
                    break;
                case "VWCIEXP":
                    if (value is DBNull)
                        vendorEntity.WorkCompExpirDt = null;
                    else
                        vendorEntity.WorkCompExpirDt = (DateTime?)value;
                    break;
                case "VWCILIM": 
                    vendorEntity.WorkCompInsLimit = (double)value;
                    break;
                case "VUIPR":
                    vendorEntity.UmbrellaInsProofReq = (bool)value;
                    break;
                case "VUIRPC":
                    vendorEntity.UmbInsReqrperCommtmnt = (bool)value;
                    break;
                case "VUICMP":
                    vendorEntity.UmbrellaInsCompany = (string)value;
                    break;
                case "VUIPOL":
                    vendorEntity.UmbInsPolicyNum = (string)value;
                    break;
                case "VUIRD":
                    if (value is DBNull)
                        vendorEntity.UmbInsReceivedDt = null;
                    else
                        vendorEntity.UmbInsReceivedDt = (DateTime?)value;
                    break;
                case "VUOVRD":
                    vendorEntity.UmbrellaInsOverride = (bool)value;
                    break;
                case "VUIEFF":
                    if (value is DBNull)
                        vendorEntity.UmbInsEffectiveDt = null;
                    else
                        vendorEntity.UmbInsEffectiveDt = (DateTime?)value;
                    break;
                case "VUIEXP":
                    if (value is DBNull)
                        vendorEntity.UmbInsExpirDt = null;
                    else
                        vendorEntity.UmbInsExpirDt = (DateTime?)value;
                    break;
                case "VUILIM":
                    vendorEntity.UmbrellaInsLimit = (double)value;
                    break;
                case "VM1IPR":
                    vendorEntity.Custom1InsProofReq = (bool)value;
                    break;
                case "VM1RPC":
                    vendorEntity.Cstm1InsReqrperCommt = (bool)value;
                    break;
                case "VM1ICMP":
                    vendorEntity.Custom1InsCompany = (string)value;
                    break;
                case "VM1IPOL":
                    vendorEntity.Custom1InsPolicyNum = (string)value;
                    break;
                case "VM1RD":
                    if (value is DBNull)
                        vendorEntity.Custom1InsReceivedDt = null;
                    else
                        vendorEntity.Custom1InsReceivedDt = (DateTime?)value;
                    break;
                case "VM1OVRD":
                    vendorEntity.Custom1InsOverride = (bool)value;
                    break;
                case "VM1IEFF":
                    if (value is DBNull)
                        vendorEntity.Custom1InsEffectiveDt = null;
                    else
                        vendorEntity.Custom1InsEffectiveDt = (DateTime?)value;
                    break;
                case "VM1IEXP":
                    if (value is DBNull)
                        vendorEntity.Custom1InsExpiratnDt = null;
                    else
                        vendorEntity.Custom1InsExpiratnDt = (DateTime?)value;
                    break;
                case "VM1ILIM":
                    vendorEntity.Custom1InsLimit = (double)value;
                    break;
                case "VM2IPR":
                    // The second custom block's per-commitment column is VM2IRPC, while the first
                    // custom block uses VM1RPC. Case labels must match the names in GetFields
                    // character for character, or the value is dropped by the default branch.
                    vendorEntity.Custom2InsProofReq = (bool)value;
                    break;
                case "VM2IRPC":
                    vendorEntity.Cstm2InsReqrperCommt = (bool)value;
                    break;
                case "VM2ICMP":
                    vendorEntity.Custom2InsCompany = (string)value;
                    break;
                case "VM2IPOL":
                    vendorEntity.Custom2InsPolicyNum = (string)value;
                    break;
                case "VM2IRD":
                    if (value is DBNull)
                        vendorEntity.Custom2InsReceivedDt = null;
                    else
                        vendorEntity.Custom2InsReceivedDt = (DateTime?)value;
                    break;
                case "VM2OVRD":
                    vendorEntity.Custom2InsOverride = (bool)value;
                    break;
                case "VM2IEFF":
                    if (value is DBNull)
                        vendorEntity.Custom2InsEffectiveDt = null;
                    else
                        vendorEntity.Custom2InsEffectiveDt = (DateTime?)value;
                    break;
                case "VM2IEXP":
                    if (value is DBNull)
                        vendorEntity.Custom2InsExpiratnDt = null;
                    else
                        vendorEntity.Custom2InsExpiratnDt = (DateTime?)value;
                    break;
                case "VM2ILIM":
                    vendorEntity.Custom2InsLimit = (double)value;
                    break;
                case "VHOLD":
                    // OnholdStatus is the only property set from a byte, so a boxed short or int
                    // holding the same number throws.
                    vendorEntity.OnholdStatus = (byte)value;
                    break;
                case "VINCLD":
                    vendorEntity.IncludedforPmt = (bool)value;
                    break;
                case "VPAMT":
                    // The payment columns from VPAMT to VPMDED are doubles set one at a time; none
                    // of them is derived from the others here.
                    vendorEntity.PmtAmount = (double)value;
                    break;
                case "VPRETP":
                    vendorEntity.PmtRetainagetoPay = (double)value;
                    break;
                case "VPDSC":
                    vendorEntity.PmtDiscount = (double)value;
                    break;
                case "VPRETH":
                    vendorEntity.PmtRetainagetoHold = (double)value;
                    break;
                case "VPMDED":
                    vendorEntity.PmtWorkersComp = (double)value;
                    break;
                case "VCOMPID":
                    // ABCompanyID is the property behind alternate key 30 (VCOMPID).
                    vendorEntity.ABCompanyID = (string)value;
                    break;
                case "VOSTMP":
                    vendorEntity.OperatorStamp = (string)value;
                    break;
                case "VDSTMP":
                    // VDSTMP supplies only the date. Year, Month and Day come from the value,
                    // while Hour, Minute and Second are kept from the current DateTimeStamp. For
                    // example, a stamp at 14:30:05 and a value at midnight of a new day give that
                    // new day at 14:30:05. Milliseconds are lost because the six-argument
                    // constructor sets them to zero. There is no DBNull check here, so DBNull
                    // throws InvalidCastException.
                    DateTime vDSTMPdate = (DateTime)value;
                    vendorEntity.DateTimeStamp = new DateTime(vDSTMPdate.Year, vDSTMPdate.Month, vDSTMPdate.Day, 
                                                                    vendorEntity.DateTimeStamp.Hour, 
                                                                    vendorEntity.DateTimeStamp.Minute, 
                                                                    vendorEntity.DateTimeStamp.Second);
                    break;
                case "VTSTMP":
                    // VTSTMP supplies only the time: the value's Hour, Minute and Second replace
                    // those of DateTimeStamp, while its date is kept. Each case preserves the part
                    // the other one writes, so applying VDSTMP and VTSTMP in either order ends
                    // with the loaded date and the loaded time together. If only VDSTMP arrives on
                    // a stamp at midnight, the result is the loaded date at 00:00:00.
                    DateTime vTSTMPtime = (DateTime)value;
                    vendorEntity.DateTimeStamp = new DateTime(vendorEntity.DateTimeStamp.Year, 
                                                                        vendorEntity.DateTimeStamp.Month, 
                                                                        vendorEntity.DateTimeStamp.Day,
                                                                        vTSTMPtime.Hour, vTSTMPtime.Minute, 
                                                                        vTSTMPtime.Second);
                    break;
                default:
                    // An unrecognised name falls here and is ignored without error. The string
                    // switch compares case-sensitively, so "vendor" in lower case also lands here.
                    return;
            }
        }

        /// <summary>
        /// Reads one property back as a boxed object, the reverse of SetField. Value-type
        /// properties are boxed as their own declared type, so a caller unboxing the result must
        /// use that type. Nullable dates with no value come back as null, not DBNull. An unknown
        /// name or a non-APVendor object also gives null, so null alone cannot tell an empty value
        /// from a request that matched nothing.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            //Cast to match it to the correct entity
            APVendor vendor = dataObject as APVendor;
            // Starts at null so that every path that sets nothing, the type mismatch and an
            // unknown name alike, returns null.
            object fieldValue = null;
            // A null or non-APVendor object returns at once with that null.
            if (vendor == null)
                return fieldValue;
            //Enter each possible field to return
            switch (fieldName)
            {
                case "VENDOR":   //Vendor ID
                    // String properties return their reference as is, null included.
                    fieldValue = vendor.Vendor;
                    break;
                case "VNAME":    //Vendor Name
                    fieldValue = vendor.Name;
                    break;
                case "VADDR1":   //Vendor Address 1
                    fieldValue = vendor.Address1;
                    break;
                case "VADDR2":   //Vendor Address 2
                    fieldValue = vendor.Address2;
                    break;
                case "VCITY":    //Vendor City
                    fieldValue = vendor.City;
                    break;
                case "VSTATE":   //Vendor State
                    fieldValue = vendor.State;
                    break;
                case "VZIP":
                    fieldValue = vendor.ZIP;
                    break;
                case "VPHONE":
                    fieldValue = vendor.Telephone;
                    break;
                case "VFAX":
                    fieldValue = vendor.FaxNumber;
                    break;
                case "VCNAME1":
                    fieldValue = vendor.Contact1Name;
                    break;
                case "VCTELE1":
                    fieldValue = vendor.Contact1Telephone;
                    break;
                case "VCEXT1":
                    fieldValue = vendor.Contact1Extension;
                    break;
                case "VCEML1":
                    fieldValue = vendor.Contact1EmailAddress;
                    break;
                case "VCNAME2":
                    fieldValue = vendor.Contact2Name;
                    break;
                case "VCTELE2":
                    fieldValue = vendor.Contact2Telephone;
                    break;
                case "VCEXT2":
                    fieldValue = vendor.Contact2Extension;
                    break;
                case "VCEML2":
                    fieldValue = vendor.Contact2EmailAddress;
                    break;
                case "VTYPE":
                    fieldValue = vendor.Type;
                    break;
                case "VCUST":
                    fieldValue = vendor.CustomerNumber;
                    break;
                case "VINACT":
                    fieldValue = vendor.Inactive;
                    break;
                case "VDSCPCT":
                    fieldValue = vendor.DiscountPercent;
                    break;
                case "VDSCDAY":
                    fieldValue = vendor.DiscountDays;
                    break;
                case "VPMTDAY":
                    fieldValue = vendor.PaymentDays;
                    break;
                case "VDAYTYP":
                    fieldValue = vendor.PmtDaysType;
                    break;
                case "VMDRATE":
                    fieldValue = vendor.WorkersCompRate;
                    break;
                case "VPPSRAT":
                    fieldValue = vendor.MiscDeduction2Rate;
                    break;
                case "VPTYPE":
                    fieldValue = vendor.DefaultPaymentType;
                    break;
                case "VGLEXP":
                    fieldValue = vendor.ExpenseAccount;
                    break;
                case "VCCPAY":
                    fieldValue = vendor.CreditCardPayable;
                    break;
                case "VJCPHS":
                    fieldValue = vendor.CostCode;
                    break;
                case "VJCCAT":
                    fieldValue = vendor.Category;
                    break;
                case "VTAXGRP":
                    fieldValue = vendor.VendorTaxGroup;
                    break;
                case "VTAXCOL":
                    fieldValue = vendor.PrefilledTaxAmount;
                    break;
                case "VICODE1":
                    fieldValue = vendor.InvoiceCode1Default;
                    break;
                case "VICODE2":
                    fieldValue = vendor.InvoiceCode2Default;
                    break;
                case "VDCODE":
                    fieldValue = vendor.DistCodeDefault;
                    break;
                case "VSTBDTL":
                    fieldValue = vendor.CheckStubDetail;
                    break;
                case "VONEINV":
                    fieldValue = vendor.OneInvoiceperCheck;
                    break;
                case "VBNKID":
                    fieldValue =vendor.BankID;
                    break;
                case "VBNKACT":
                    fieldValue = vendor.BankAccount;
                    break;
                case "VATYPE":
                    fieldValue = vendor.AccountType;
                    break;
                case "VPNOTE":
                    fieldValue = vendor.PrenoteOnly;
                    break;
                case "VPDATE":
                    // Boxing a DateTime? with no value gives null. With a value it gives a boxed
                    // DateTime, not a boxed nullable, so the result can be unboxed straight to
                    // DateTime or passed back to SetField.
                    fieldValue = vendor.PrenoteDate;
                    break;
                case "VTITLE":
                    fieldValue = vendor.TitleofAccount;
                    break;
                case "VINSTID":
                    fieldValue = vendor.InstitutionID;
                    break;
                case "VBNKBR":
                    fieldValue = vendor.BranchRoutingNumber;
                    break;
                case "VCBKACT":
                    fieldValue = vendor.CanadianBankAccount;
                    break;
                case "VBNKTT":
                    fieldValue = vendor.TransactionType;
                    break;
                case "VPMTREF":
                    fieldValue = vendor.PaymentReference;
                    break;
                case "VFM1099":
                    fieldValue = vendor.ReceivesForm1099;
                    break;
                case "VFEDID":
                    fieldValue = vendor.RecipientID;
                    break;
                case "VTIDNAM":
                    fieldValue = vendor.RecipientTaxIDName;
                    break;
                case "VSCNTIN":
                    fieldValue = vendor.SecondTINNotice;
                    break;
                case "V1099":
                    fieldValue = vendor.FormType;
                    break;
                case "VPRATTY":
                    fieldValue = vendor.Grossproceedstoatty;
                    break;
                case "VGENPPS":
                    fieldValue = vendor.GeneratePaymentSummary;
                    break;
                case "VENTITY":
                    fieldValue = vendor.EntityType;
                    break;
                case "VGSTXMT":
                    fieldValue =vendor.GSTExempt;
                    break;
                case "VABN":
                    fieldValue = vendor.AustralianBusNumber;
                    break;
                case "VACN":
                    fieldValue = vendor.AustralianCompNumber;
                    break;
                case "VTAXFIL":
                    fieldValue = vendor.TaxFileNumber;
                    break;
                case "VDECLDT":
                    fieldValue = vendor.DeclarationSignedDate;
                    break;
                case "VVARCER":
                    fieldValue = vendor.VariationCertificateNum;
                    break;
                case "VVARSD":
                    fieldValue = vendor.VariationStartDate;
                    break;
                case "VEXPNUM":
                    fieldValue = vendor.ReportExemptNumber;
                    break;
                case "VEXPCER":
                    fieldValue = vendor.DeductExemptCertNum;
                    break;
                case "VEXMTSD":
                    fieldValue = vendor.ExemptionStartDate;
                    break;
                case "VEXMTED":
                    fieldValue = vendor.ExemptionExpiryDate;
                    break;
                case "VGROREV":
                    fieldValue = vendor.Grossrevenue;
                    break;
                case "VTY1099":
                    fieldValue = vendor.AmtPaidThisYr;
                    break;
                case "VTYDED":
                    fieldValue =vendor.MiscDedc2AmtDedThsYr;
                    break;
                case "VLY1099":
                    fieldValue = vendor.AmtPaidLastYr;
                    break;
                case "VLYDED":
                    fieldValue = vendor.MiscDedc2AmtDedLstYr;
                    break;
                case "VNY1099":
                    fieldValue = vendor.AmtPaidNextYr;
                    break;
                case "VNYDED":
                    fieldValue = vendor.MiscDedc2AmtDedNxtYr;
                    break;
                case "VCANFMT":
                    fieldValue = vendor.ReceivesFormT5018;
                    break;
                case "VCANRCT":
                    fieldValue = vendor.RecipientType;
                    break;
                case "VCANBN1":
                    fieldValue = vendor.BusinessNameLine1;
                    break;
                case "VCANBN2":
                    fieldValue = vendor.BusinessNameLine2;
                    break;
                case "VCANFIR":
                    fieldValue = vendor.FirstName;
                    break;
                case "VCANMI":
                    fieldValue = vendor.MiddleInitial;
                    break;
                case "VCANLST":
                    fieldValue = vendor.LastName;
                    break;
                case "VCANRAN":
                    fieldValue = vendor.RecipientAccountNumber;
                    break;
                case "VCANSIN":
                    fieldValue = vendor.SocialInsuranceNumber;
                    break;
                case "VOAMT":
                    fieldValue = vendor.OutstndgAmount;
                    break;
                case "VODSC":
                    fieldValue = vendor.OutstndgDiscount;
                    break;
                case "VRETAIN":
                    fieldValue = vendor.RetainageBeingHeld;
                    break;
                case "VMDHELD":
                    fieldValue = vendor.WorkersCompWithheld;
                    break;
                case "VOREC":
                    fieldValue = vendor.OpenPaymentsbyCC;
                    break;
                case "VAUTO":
                    fieldValue = vendor.LastAutoNumberUsed;
                    break;
                case "VLSTINV":
                    fieldValue = vendor.LastInvoice;
                    break;
                case "VLSTIDT":
                    fieldValue = vendor.LastInvDate;
                    break;
                case "VLSTIA":
                    fieldValue = vendor.LastInvAmount;
                    break;
                case "VLSTCBK":
                    fieldValue = vendor.LastCheckBankAcct;
                    break;
                case "VLSTCHK":
                    fieldValue = vendor.LastCheck;
                    break;
                case "VLSTCDT":
                    fieldValue = vendor.LastCheckDate;
                    break;
                case "VLSTCA":
                    fieldValue = vendor.LastCheckAmount;
                    break;
                case "VYTDAMT":
                    fieldValue = vendor.YTDAmount;
                    break;
                case "VYTDDO":
                    fieldValue = vendor.YTDDiscountOffered;
                    break;
                case "VYTDDT":
                    fieldValue = vendor.YTDDiscountTaken;
                    break;
                case "VYTDDL":
                    fieldValue = vendor.YTDDiscountLost;
                    break;
                case "VYTDMD":
                    fieldValue = vendor.YTDWorkersComp;
                    break;
                case "VYTDPD":
                    fieldValue = vendor.YTDPaid;
                    break;
                case "VLYAMT":
                    fieldValue = vendor.LastYrAmount;
                    break;
                case "VLYDO":
                    fieldValue = vendor.LastYrDiscOfrd;
                    break;
                case "VLYDT":
                    fieldValue = vendor.LastYrDiscTakn;
                    break;
                case "VLYDL":
                    fieldValue = vendor.LastYrDiscLost;
                    break;
                case "VLYMD":
                    fieldValue = vendor.LastYrWorkersComp;
                    break;
                case "VLYPD":
                    fieldValue = vendor.LastYrAmtPaid;
                    break;
                case "VNYAMT":
                    fieldValue = vendor.NextYrAmount;
                    break;
                case "VNYDO":
                    fieldValue = vendor.NextYrDiscOfrd;
                    break;
                case "VNYDT":
                    fieldValue = vendor.NextYrDiscTakn;
                    break;
                case "VNYDL":
                    fieldValue = vendor.NextYrDiscLost;
                    break;
                case "VNYMD":
                    fieldValue = vendor.NextYrWorkersComp;
                    break;
                case "VNYPD":
                    fieldValue = vendor.NextYrAmtPaid;
                    break;
                case "VUSELW":
                    fieldValue = vendor.ReceivesLienWaiver;
                    break;
                case "VGLIPR":
                    fieldValue = vendor.GenLiabInsProofReq;
                    break;
                case "VGLRPC":
                    fieldValue = vendor.GLInsReqreperCommtmnt;
                    break;
                case "VGLICMP":
                    fieldValue = vendor.GLInsCompany;
                    break;
                case "VGLIPOL":
                    fieldValue = vendor.GLInsPolicyNumber;
                    break;
                case "VGLIRD":
                    fieldValue = vendor.GLInsReceivedDt;
                    break;
                case "VGLOVRD":
                    fieldValue = vendor.GLInsOverride;
                    break;
                case "VGLIEFF":
                    fieldValue = vendor.GLInsEffectiveDt;
                    break;
                case "VGLIEXP":
                    fieldValue = vendor.GLInsExpirationDt;
                    break;
                case "VGLILIM":
                    fieldValue = vendor.GLInsLimit;
                    break;
                case "VAIPR":
                    fieldValue = vendor.AutoInsProofReq;
                    break;
                case "VAIRPC":
                    fieldValue = vendor.AutInsReqrperCommtmnt;
                    break;
                case "VAICMP":
                    fieldValue = vendor.AutoInsCompany;
                    break;
                case "VAIPOL":
                    fieldValue = vendor.AutoInsPolicyNum;
                    break;
                case "VAIRD":
                    fieldValue = vendor.AutoInsReceivedDt;
                    break;
                case "VAIOVRD":
                    fieldValue = vendor.AutoInsOverride;
                    break;
                case "VAIEFF":
                    fieldValue = vendor.AutoInsEffectDt;
                    break;
                case "VAIEXP":
                    fieldValue = vendor.AutoInsExpirDt;
                    break;
                case "VAILIM":
                    fieldValue = vendor.AutoInsLimit;
                    break;
                case "VWCIPR":
                    fieldValue = vendor.WorkCompInsProofReq;
                    break;
                case "VWCRPC":
                    fieldValue = vendor.WrkCmpReqrperCommtmnt;
                    break;
                case "VWCICMP":
                    fieldValue = vendor.WorkCompInsCmpany;
                    break;
                case "VWCIPOL":
                    fieldValue = vendor.WorkCompPolicyNum;
                    break;
                case "VWCRD":
                    fieldValue = vendor.WorkCompInsReceivedDt;
                    break;
                case "VWCOVRD":
                    fieldValue = vendor.WorkCompInsOverride;
                    break;
                case "VWCIEFF":
                    fieldValue = vendor.WorkCompEffectDt;
                    break;
                case "VWCIEXP":
                    fieldValue = vendor.WorkCompExpirDt;
                    break;
                case "VWCILIM":
                    fieldValue = vendor.WorkCompInsLimit;
                    break;
                case "VUIPR":
                    fieldValue = vendor.UmbrellaInsProofReq;
                    break;
                case "VUIRPC":
                    fieldValue = vendor.UmbInsReqrperCommtmnt;
                    break;
                case "VUICMP":
                    fieldValue = vendor.UmbrellaInsCompany;
                    break;
                case "VUIPOL":
                    fieldValue = vendor.UmbInsPolicyNum;
                    break;
                case "VUIRD":
                    fieldValue = vendor.UmbInsReceivedDt;
                    break;
                case "VUOVRD":
                    fieldValue = vendor.UmbrellaInsOverride;
                    break;
                case "VUIEFF":
                    fieldValue = vendor.UmbInsEffectiveDt;
                    break;
                case "VUIEXP":
                    fieldValue = vendor.UmbInsExpirDt;
                    break;
                case "VUILIM":
                    fieldValue = vendor.UmbrellaInsLimit;
                    break;
                case "VM1IPR":
                    fieldValue = vendor.Custom1InsProofReq;
                    break;
                case "VM1RPC":
                    fieldValue = vendor.Cstm1InsReqrperCommt;
                    break;
                case "VM1ICMP":
                    fieldValue = vendor.Custom1InsCompany;
                    break;
                case "VM1IPOL":
                    fieldValue = vendor.Custom1InsPolicyNum;
                    break;
                case "VM1RD":
                    fieldValue = vendor.Custom1InsReceivedDt;
                    break;
                case "VM1OVRD":
                    fieldValue = vendor.Custom1InsOverride;
                    break;
                case "VM1IEFF":
                    fieldValue = vendor.Custom1InsEffectiveDt;
                    break;
                case "VM1IEXP":
                    fieldValue = vendor.Custom1InsExpiratnDt;
                    break;
                case "VM1ILIM":
                    fieldValue = vendor.Custom1InsLimit;
                    break;
                case "VM2IPR":
                    fieldValue = vendor.Custom2InsProofReq;
                    break;
                case "VM2IRPC":
                    fieldValue = vendor.Cstm2InsReqrperCommt;
                    break;
                case "VM2ICMP":
                    fieldValue = vendor.Custom2InsCompany;
                    break;
                case "VM2IPOL":
                    fieldValue = vendor.Custom2InsPolicyNum;
                    break;
                case "VM2IRD":
                    fieldValue = vendor.Custom2InsReceivedDt;
                    break;
                case "VM2OVRD":
                    fieldValue = vendor.Custom2InsOverride;
                    break;
                case "VM2IEFF":
                    fieldValue = vendor.Custom2InsEffectiveDt;
                    break;
                case "VM2IEXP":
                    fieldValue = vendor.Custom2InsExpiratnDt;
                    break;
                case "VM2ILIM":
                    fieldValue = vendor.Custom2InsLimit;
                    break;
                case "VHOLD":
                    fieldValue = vendor.OnholdStatus;
                    break;
                case "VINCLD":
                    fieldValue = vendor.IncludedforPmt;
                    break;
                case "VPAMT":
                    fieldValue = vendor.PmtAmount;
                    break;
                case "VPRETP":
                    fieldValue = vendor.PmtRetainagetoPay;
                    break;
                case "VPDSC":
                    fieldValue = vendor.PmtDiscount;
                    break;
                case "VPRETH":
                    fieldValue = vendor.PmtRetainagetoHold;
                    break;
                case "VPMDED":
                    fieldValue = vendor.PmtWorkersComp;
                    break;
                case "VCOMPID":
                    // Reads the VCOMPID key column from ABCompanyID.
                    fieldValue = vendor.ABCompanyID;
                    break;
                case "VOSTMP":
                    fieldValue = vendor.OperatorStamp;
                    break;
                case "VDSTMP":
                    // Both stamp names return the full DateTimeStamp, date and time together.
                    // GetField does not split it the way SetField merges it, so the VDSTMP result
                    // still carries the time of day.
                    fieldValue = vendor.DateTimeStamp;
                    break;
                case "VTSTMP":
                    // VTSTMP likewise returns the whole value, date included, equal to what VDSTMP
                    // returns.
                    fieldValue = vendor.DateTimeStamp;
                    break;
            }
            // There is no default branch, so an unmatched name leaves fieldValue at its initial
            // null.
            return fieldValue;
        }

        #endregion
    }
}
