/*
 * Translates between named job record fields and the properties of a JobAllFields entity, so code
 * that knows only field names can fill or read a job one value at a time. GetFields lists every
 * field name and GetKeyFields names the key column. SetField and GetField each switch on a field
 * name: SetField casts an incoming object into the matching property, and GetField boxes a
 * property value back out. BeginLoadData and EndLoadData forward to the entity only when it
 * implements INotifyLoadData, so a caller can bracket a run of SetField calls. The mapper holds no
 * state; all data lives on the entity passed in.
 */
using System;
using Sage.Data.CRE;
using System.Collections.Generic;
using System.Data.Common;
using Sage.CRE300.AccountingCore.Entities;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Implements IDataMapper for JobAllFields with four name-keyed operations and two load
    /// notifications. Every switch compares field names by exact, case-sensitive string equality,
    /// so "job" or "Job" reaches no case: it is ignored on write and returns null on read. The
    /// class declares no fields, so a single instance can be shared across entities. It adds no
    /// locking, though, so concurrent calls on the same entity get no coordination from the mapper.
    /// </summary>
    public class JobAllFieldsDataMapper : IDataMapper
    {
        #region IDataMapper Members

        /// <summary>
        /// Tells the target object that a batch of field writes is starting. The as-cast gives null
        /// both when dataObject is null and when it does not implement INotifyLoadData. In either
        /// case the method returns without doing anything or throwing, so entities that ignore load
        /// notifications can still be loaded through this mapper. No count of nested begins is kept
        /// here; each call forwards exactly once.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // Using as instead of a direct cast is what turns a null or non-implementing argument
            // into a quiet no-op rather than an InvalidCastException.
            INotifyLoadData notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null)
                notifyLoad.BeginLoadData();
        }

        /// <summary>
        /// Ends the batch that BeginLoadData started, with the same null and type rules. The mapper
        /// does not check that a matching begin happened, nor that begins and ends balance. Pairing
        /// them is left to the caller, including when a SetField between them throws; wrapping the
        /// writes in try/finally keeps the pair together.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            // The interface test is repeated rather than remembered, since the mapper keeps
            // nothing between the two calls; both calls therefore reach the same object whenever
            // they are given the same argument.
            INotifyLoadData notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null)
                notifyLoad.EndLoadData();
        }

        /// <summary>
        /// Lists every field name the mapper knows, in a fixed order. A fresh List of 467 names is
        /// built on every call, so a caller that casts the result back to a List and edits it
        /// affects nothing for later calls. The price is one allocation and 467 Add calls each
        /// time. The order is exactly the order of the Add lines, and nothing removes duplicates,
        /// so a name added twice would be reported twice.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // The list starts at default capacity and grows while names are added; the count comes
            // only from the Add lines below, not from any constant.
            List<string> allFields = new List<string>();
            // JOB leads the list and is also the only name GetKeyFields returns, for key 0. Every
            // name is matched by exact string against case labels in SetField and GetField.
            // Renaming a name here without renaming both case labels leaves that field ignored on
            // write and read back as null.
            allFields.Add("JOB");
            allFields.Add("JDESC");
            allFields.Add("JADDR1");
            allFields.Add("JADDR2");
            allFields.Add("JCITY");
            allFields.Add("JSTATE");
            allFields.Add("JZIP");
            allFields.Add("JTYPE");
            // JSIZE is the one name that SetField unboxes as UInt32; a value boxed as an int or a
            // long for it throws InvalidCastException there instead of being converted.
            allFields.Add("JSIZE");
            allFields.Add("JUDESC");
            allFields.Add("JSECID");
            allFields.Add("JSPHN");
            allFields.Add("JFPHN");
            allFields.Add("JPHN");
            allFields.Add("JPRJMGR");
            allFields.Add("JTITL1");
            allFields.Add("JTITL2");
            allFields.Add("JTITL3");
            allFields.Add("JTITL4");
            allFields.Add("JPMEML");
            allFields.Add("JSPEML");
            allFields.Add("JORDER1");
            allFields.Add("JORDER2");
            // JSTATUS and JEXTRAS are unboxed as Int16 in SetField. So are JBMETH, JBLEVEL,
            // JFCTYPE, JCERT, JCAGRP, JRVRMTH, JCLWCTD, JCLWUTD and JCDWEND further down, and for
            // all eleven names the incoming object has to be a boxed short. JCOMETH, between
            // JSTATUS and JEXTRAS, is a bool.
            allFields.Add("JSTATUS");
            allFields.Add("JCOMETH");
            allFields.Add("JEXTRAS");
            // JESTSD through JLCUPD are seven date names whose SetField cases turn DBNull into
            // null. Together with JCDATE, JLRDATE and JFRMDTE later on they make ten such names.
            // They are the only ones with a DBNull check, so every other name must receive a value
            // of its exact type and never DBNull.
            allFields.Add("JESTSD");
            allFields.Add("JESTCD");
            allFields.Add("JREVSD");
            allFields.Add("JREVCD");
            allFields.Add("JACTSD");
            allFields.Add("JACTCD");
            allFields.Add("JLCUPD");
            // JCLST1 to JCLST12 are twelve names; SetField unboxes each as bool into the Checklist
            // property with the same number.
            allFields.Add("JCLST1");
            allFields.Add("JCLST2");
            allFields.Add("JCLST3");
            allFields.Add("JCLST4");
            allFields.Add("JCLST5");
            allFields.Add("JCLST6");
            allFields.Add("JCLST7");
            allFields.Add("JCLST8");
            allFields.Add("JCLST9");
            allFields.Add("JCLST10");
            allFields.Add("JCLST11");
            allFields.Add("JCLST12");
            // From JARCUST onward the property names often drift from the field names: JARTGRP
            // writes JobTaxGroup, JCERT writes DailyEntryControl and JWRKCTY writes WorkLocal.
            // Tracing a field through the code therefore works best by searching for its quoted
            // name.
            allFields.Add("JARCUST");
            allFields.Add("JARTGRP");
            allFields.Add("JBMETH");
            allFields.Add("JBLEVEL");
            // JREVACT here and JREVACC further down write two separate string properties,
            // RevenueAccountJREVACT and RevenueAccountJREVACC, which differ only in the field name
            // appended to them. JRTNPCT and JRETPCT are paired the same way with
            // RetainagePercentJRTNPCT and RetainagePercentJRETPCT.
            allFields.Add("JREVACT");
            allFields.Add("JRTNPCT");
            allFields.Add("JEXFC");
            allFields.Add("JFCTYPE");
            allFields.Add("JFCPCNT");
            allFields.Add("JFCFLAT");
            allFields.Add("JSCOPE");
            allFields.Add("JCERT");
            allFields.Add("JWCGRP");
            allFields.Add("JPRBANK");
            allFields.Add("JBURPCT");
            allFields.Add("JWRKST");
            allFields.Add("JWRKCTY");
            allFields.Add("JERCODE");
            allFields.Add("JHOLD");
            allFields.Add("JAUTH");
            allFields.Add("JAPBANK");
            // JLTXGRP to JOTXGRP are six string names written with a plain string cast. Null
            // passes through unchanged, while DBNull or any non-string value throws
            // InvalidCastException in SetField.
            allFields.Add("JLTXGRP");
            allFields.Add("JMTXGRP");
            allFields.Add("JSTXGRP");
            allFields.Add("JETXGRP");
            allFields.Add("JBTXGRP");
            allFields.Add("JOTXGRP");
            allFields.Add("JCAGRP");
            allFields.Add("JPREFIX");
            allFields.Add("JCSTACC");
            allFields.Add("JCOSACC");
            allFields.Add("JREVACC");
            allFields.Add("JRVRMTH");
            // JCPSLW to JCREMA are four runs of six names with one shape. In each run SetField
            // unboxes the first, second, fifth and sixth name as bool and the third and fourth as
            // double. The 24 names therefore take 16 boxed bools and 8 boxed doubles.
            allFields.Add("JCPSLW");
            allFields.Add("JCUSCLA");
            allFields.Add("JCMLSCA");
            allFields.Add("JCMLWSA");
            allFields.Add("JCRSCR");
            allFields.Add("JCRSMA");
            allFields.Add("JCPPLW");
            allFields.Add("JCUPCLA");
            allFields.Add("JCMLPCA");
            allFields.Add("JCMLWPA");
            allFields.Add("JCRPCR");
            allFields.Add("JCRPMA");
            allFields.Add("JCPOLW");
            allFields.Add("JCUOCLA");
            allFields.Add("JCMLOCA");
            allFields.Add("JCMLWOA");
            allFields.Add("JCROCR");
            allFields.Add("JCROMA");
            allFields.Add("JCPELW");
            allFields.Add("JCUECLA");
            allFields.Add("JCMLECA");
            allFields.Add("JCMLWEA");
            allFields.Add("JCRECR");
            allFields.Add("JCREMA");
            // JCLDOM is the only name SetField unboxes as Byte. JCLWCTD, JCLWUTD and JCDWEND after
            // it are Int16, JCJUR is a string and JCMCTOL a double, so these six neighbouring
            // names use four different types.
            allFields.Add("JCLDOM");
            allFields.Add("JCLWCTD");
            allFields.Add("JCLWUTD");
            allFields.Add("JCJUR");
            allFields.Add("JCDWEND");
            allFields.Add("JCMCTOL");
            // JCUST through JCPHN2 are seventeen string names written into the Customer and Billto
            // properties; as plain string casts they accept null but reject DBNull.
            allFields.Add("JCUST");
            allFields.Add("JCNAME");
            allFields.Add("JCADDR1");
            allFields.Add("JCADDR2");
            allFields.Add("JCCITY");
            allFields.Add("JCSTATE");
            allFields.Add("JCZIP");
            allFields.Add("JCCONT1");
            allFields.Add("JCPHN1");
            allFields.Add("JCFAX");
            allFields.Add("JBADDR1");
            allFields.Add("JBADDR2");
            allFields.Add("JBCITY");
            allFields.Add("JBSTATE");
            allFields.Add("JBZIP");
            allFields.Add("JCCONT2");
            allFields.Add("JCPHN2");
            allFields.Add("JOWNCNT");
            // JCDATE sits among contract names but is one of the ten DBNull-aware dates; JRETPCT
            // after it is a double, and JCTYPE, JCNT and JCNI are strings.
            allFields.Add("JCDATE");
            allFields.Add("JRETPCT");
            allFields.Add("JCTYPE");
            allFields.Add("JCNT");
            allFields.Add("JCNI");
            // From JOCNT to JFRMTX6 nearly every name is written as a double. The only exceptions
            // are JLSTDRR (a string), JOESTFN (a bool), and the DBNull-aware dates JLRDATE and
            // JFRMDTE.
            allFields.Add("JOCNT");
            allFields.Add("JPCNTC");
            allFields.Add("JPCNTC2");
            allFields.Add("JPCNTC3");
            allFields.Add("JACNTC");
            allFields.Add("JRVCNT");
            // Many names from here on come in families that repeat one stem behind the prefixes
            // JJTD, JYTD, JQTD, JMTD, JLM and JNM, sometimes followed by JPTD and JLP. In SetField
            // the first six land on JTD, YTD, QTD, MTD, LM and NM properties, while JPTD and JLP
            // land on WTD and LW properties.
            allFields.Add("JYTDACN");
            allFields.Add("JQTDACN");
            allFields.Add("JMTDACN");
            allFields.Add("JLMACN");
            allFields.Add("JNMACN");
            allFields.Add("JJTDWB");
            allFields.Add("JYTDWB");
            allFields.Add("JQTDWB");
            allFields.Add("JMTDWB");
            allFields.Add("JLMWB");
            allFields.Add("JNMWB");
            allFields.Add("JJTDRH");
            allFields.Add("JYTDRH");
            allFields.Add("JQTDRH");
            allFields.Add("JMTDRH");
            allFields.Add("JLMRH");
            allFields.Add("JNMRH");
            allFields.Add("JJTDPY");
            allFields.Add("JYTDPY");
            allFields.Add("JQTDPY");
            allFields.Add("JMTDPY");
            allFields.Add("JLMPY");
            allFields.Add("JNMPY");
            allFields.Add("JJTDADJ");
            allFields.Add("JYTDADJ");
            allFields.Add("JQTDADJ");
            allFields.Add("JMTDADJ");
            allFields.Add("JLMADJ");
            allFields.Add("JNMADJ");
            // JBLBAL writes ReceivableBalance, while its counterpart JXBLBAL in the later block
            // writes ExtrasBillingBalance; the field names pair up even though the property names
            // do not.
            allFields.Add("JBLBAL");
            allFields.Add("JLSTDRR");
            // JOESTFN is a bool in the middle of doubles, so a boxed 0 or 1 sent for it throws in
            // SetField; only a boxed true or false works.
            allFields.Add("JOESTFN");
            allFields.Add("JOEST");
            allFields.Add("JPESTC");
            allFields.Add("JAESTC");
            allFields.Add("JTEST");
            allFields.Add("JYTDAES");
            allFields.Add("JQTDAES");
            allFields.Add("JMTDAES");
            allFields.Add("JLMAES");
            allFields.Add("JNMAES");
            allFields.Add("JOCOM");
            allFields.Add("JPCOMC");
            allFields.Add("JACOMC");
            allFields.Add("JRVCOM");
            allFields.Add("JCOMI");
            // JJTDC to JLPC is an eight-name family. The next three families, ending in CT, DP and
            // DPT, use the same eight prefixes in the same order, making 32 names from JJTDC to
            // JLPDPT.
            allFields.Add("JJTDC");
            allFields.Add("JYTDC");
            allFields.Add("JQTDC");
            allFields.Add("JMTDC");
            allFields.Add("JLMC");
            allFields.Add("JNMC");
            allFields.Add("JPTDC");
            allFields.Add("JLPC");
            allFields.Add("JJTDCT");
            allFields.Add("JYTDCT");
            allFields.Add("JQTDCT");
            allFields.Add("JMTDCT");
            allFields.Add("JLMCT");
            allFields.Add("JNMCT");
            allFields.Add("JPTDCT");
            allFields.Add("JLPCT");
            allFields.Add("JJTDDP");
            allFields.Add("JYTDDP");
            allFields.Add("JQTDDP");
            allFields.Add("JMTDDP");
            allFields.Add("JLMDP");
            allFields.Add("JNMDP");
            allFields.Add("JPTDDP");
            allFields.Add("JLPDP");
            allFields.Add("JJTDDPT");
            allFields.Add("JYTDDPT");
            allFields.Add("JQTDDPT");
            allFields.Add("JMTDDPT");
            allFields.Add("JLMDPT");
            allFields.Add("JNMDPT");
            allFields.Add("JPTDDPT");
            allFields.Add("JLPDPT");
            // JTXAMT is followed by three runs split by category. First come eight estimate names,
            // two of which (JLUEST and JEUEST) write Units properties. Then come six commitment
            // names and six invoiced names, JCOMIL to JCOMIO.
            allFields.Add("JTXAMT");
            allFields.Add("JTLEST");
            allFields.Add("JLUEST");
            allFields.Add("JTMEST");
            allFields.Add("JTSEST");
            allFields.Add("JTEEST");
            allFields.Add("JEUEST");
            allFields.Add("JTBEST");
            allFields.Add("JTOEST");
            allFields.Add("JTLCOM");
            allFields.Add("JTMCOM");
            allFields.Add("JTSCOM");
            allFields.Add("JTECOM");
            allFields.Add("JTBCOM");
            allFields.Add("JTOCOM");
            allFields.Add("JCOMIL");
            allFields.Add("JCOMIM");
            allFields.Add("JCOMIS");
            allFields.Add("JCOMIE");
            allFields.Add("JCOMIB");
            allFields.Add("JCOMIO");
            // Four period runs of eight category names follow, for JJTD, JMTD, JLM and JNM. After
            // them comes a shorter JPTD run of four holding only the labor and equipment cost and
            // unit names, and finally six JJTD paid names, JJTDLDP to JJTDODP.
            allFields.Add("JJTDLC");
            allFields.Add("JJTDLU");
            allFields.Add("JJTDMC");
            allFields.Add("JJTDSC");
            allFields.Add("JJTDEC");
            allFields.Add("JJTDEU");
            allFields.Add("JJTDBC");
            allFields.Add("JJTDOC");
            allFields.Add("JMTDLC");
            allFields.Add("JMTDLU");
            allFields.Add("JMTDMC");
            allFields.Add("JMTDSC");
            allFields.Add("JMTDEC");
            allFields.Add("JMTDEU");
            allFields.Add("JMTDBC");
            allFields.Add("JMTDOC");
            allFields.Add("JLMLC");
            allFields.Add("JLMLU");
            allFields.Add("JLMMC");
            allFields.Add("JLMSC");
            allFields.Add("JLMEC");
            allFields.Add("JLMEU");
            allFields.Add("JLMBC");
            allFields.Add("JLMOC");
            allFields.Add("JNMLC");
            allFields.Add("JNMLU");
            allFields.Add("JNMMC");
            allFields.Add("JNMSC");
            allFields.Add("JNMEC");
            allFields.Add("JNMEU");
            allFields.Add("JNMBC");
            allFields.Add("JNMOC");
            allFields.Add("JPTDLC");
            allFields.Add("JPTDLU");
            allFields.Add("JPTDEC");
            allFields.Add("JPTDEU");
            allFields.Add("JJTDLDP");
            allFields.Add("JJTDMDP");
            allFields.Add("JJTDSDP");
            allFields.Add("JJTDEDP");
            allFields.Add("JJTDBDP");
            allFields.Add("JJTDODP");
            // JLRDATE is a DBNull-aware date; JPCTCP after it writes PercentComplete as a double
            // with no range check, so any double is stored as given.
            allFields.Add("JLRDATE");
            allFields.Add("JPCTCP");
            // JJFAM1 to JCFAM4 are thirteen doubles. JPFAM1 to JPFAM4 write named properties
            // (StoredMaterial, CostAtComp, CostToComp, LabHrsToComp), while JPFAM5 and JPFAM6
            // write MscCCAmt5 and MscCCAmt6. The number in a field name therefore does not always
            // appear in its property name.
            allFields.Add("JJFAM1");
            allFields.Add("JJFAM2");
            allFields.Add("JJFAM3");
            allFields.Add("JPFAM1");
            allFields.Add("JPFAM2");
            allFields.Add("JPFAM3");
            allFields.Add("JPFAM4");
            allFields.Add("JPFAM5");
            allFields.Add("JPFAM6");
            allFields.Add("JCFAM1");
            allFields.Add("JCFAM2");
            allFields.Add("JCFAM3");
            allFields.Add("JCFAM4");
            // JFRMT1 to JFRMT6 write CustomTotal1Total to CustomTotal6Total, and JFRMDTE, the last
            // DBNull-aware date, writes LastCustomTotalUpdate. SetField keeps no link between the
            // totals and that date, so writing a total leaves the date as it was.
            allFields.Add("JFRMT1");
            allFields.Add("JFRMT2");
            allFields.Add("JFRMT3");
            allFields.Add("JFRMT4");
            allFields.Add("JFRMT5");
            allFields.Add("JFRMT6");
            allFields.Add("JFRMDTE");
            // JXOCNT to JFRMTX6 is a block of 164 names that mirrors, one for one and in the same
            // order, the doubles from JOCNT to JFRMT6. It has no counterparts of JLSTDRR, JOESTFN,
            // JLRDATE and JPCTCP. The earlier block has 168 names, and 168 minus those four gives
            // the 164 here.
            allFields.Add("JXOCNT");
            allFields.Add("JXPCNTC");
            allFields.Add("JXPCNT2");
            allFields.Add("JXPCNT3");
            allFields.Add("JXACNTC");
            allFields.Add("JXRVCNT");
            allFields.Add("JXYTDAC");
            allFields.Add("JXQTDAC");
            allFields.Add("JXMTDAC");
            allFields.Add("JXLMAC");
            allFields.Add("JXNMAC");
            allFields.Add("JXJTDWB");
            allFields.Add("JXYTDWB");
            allFields.Add("JXQTDWB");
            allFields.Add("JXMTDWB");
            allFields.Add("JXLMWB");
            allFields.Add("JXNMWB");
            allFields.Add("JXJTDRH");
            allFields.Add("JXYTDRH");
            allFields.Add("JXQTDRH");
            allFields.Add("JXMTDRH");
            allFields.Add("JXLMRH");
            allFields.Add("JXNMRH");
            allFields.Add("JXJTDPY");
            allFields.Add("JXYTDPY");
            allFields.Add("JXQTDPY");
            allFields.Add("JXMTDPY");
            allFields.Add("JXLMPY");
            allFields.Add("JXNMPY");
            allFields.Add("JXJTDAD");
            allFields.Add("JXYTDAD");
            allFields.Add("JXQTDAD");
            allFields.Add("JXMTDAD");
            allFields.Add("JXLMAD");
            allFields.Add("JXNMAD");
            allFields.Add("JXBLBAL");
            allFields.Add("JOXEST");
            allFields.Add("JPXEST");
            allFields.Add("JAXEST");
            allFields.Add("JTXEST");
            allFields.Add("JAXYTDE");
            allFields.Add("JAXQTDE");
            allFields.Add("JAXMTDE");
            allFields.Add("JAXLME");
            allFields.Add("JAXNME");
            allFields.Add("JOXCOM");
            allFields.Add("JPXCOM");
            allFields.Add("JAXCOM");
            allFields.Add("JRVXCOM");
            allFields.Add("JCOMXI");
            allFields.Add("JJTDXC");
            allFields.Add("JYTDXC");
            allFields.Add("JQTDXC");
            allFields.Add("JMTDXC");
            allFields.Add("JLMXC");
            allFields.Add("JNMXC");
            allFields.Add("JPTDXC");
            allFields.Add("JLPXC");
            allFields.Add("JJTDXCT");
            allFields.Add("JYTDXCT");
            allFields.Add("JQTDXCT");
            allFields.Add("JMTDXCT");
            allFields.Add("JLMXCT");
            allFields.Add("JNMXCT");
            allFields.Add("JPTDXCT");
            allFields.Add("JLPXCT");
            allFields.Add("JJTDXDP");
            allFields.Add("JYTDXDP");
            allFields.Add("JQTDXDP");
            allFields.Add("JMTDXDP");
            allFields.Add("JLMXDP");
            allFields.Add("JNMXDP");
            allFields.Add("JPTDXDP");
            allFields.Add("JLPXDP");
            allFields.Add("JJTDXDT");
            allFields.Add("JYTDXDT");
            allFields.Add("JQTDXDT");
            allFields.Add("JMTDXDT");
            allFields.Add("JLMXDPT");
            allFields.Add("JNMXDPT");
            allFields.Add("JPTDXDT");
            allFields.Add("JLPXDPT");
            // In the mirrored estimate run, JAXLUES and JAXEUES sit where JLUEST and JEUEST sit in
            // the first block. A search for estimate names starting with JTX therefore finds six
            // of the eight, not all of them.
            allFields.Add("JTXXAMT");
            allFields.Add("JTXLEST");
            allFields.Add("JAXLUES");
            allFields.Add("JTXMEST");
            allFields.Add("JTXSEST");
            allFields.Add("JTXEEST");
            allFields.Add("JAXEUES");
            allFields.Add("JTXBEST");
            allFields.Add("JTXOEST");
            allFields.Add("JTXLCOM");
            allFields.Add("JTXMCOM");
            allFields.Add("JTXSCOM");
            allFields.Add("JTXECOM");
            allFields.Add("JTXBCOM");
            allFields.Add("JTXOCOM");
            allFields.Add("JCOMXIL");
            allFields.Add("JCOMXIM");
            allFields.Add("JCOMXIS");
            allFields.Add("JCOMXIE");
            allFields.Add("JCOMXIB");
            allFields.Add("JCOMXIO");
            allFields.Add("JJTDXLC");
            allFields.Add("JJTDXLU");
            allFields.Add("JJTDXMC");
            allFields.Add("JJTDXSC");
            allFields.Add("JJTDXEC");
            allFields.Add("JJTDXEU");
            allFields.Add("JJTDXBC");
            allFields.Add("JJTDXOC");
            allFields.Add("JMTDXLC");
            allFields.Add("JMTDXLU");
            allFields.Add("JMTDXMC");
            allFields.Add("JMTDXSC");
            allFields.Add("JMTDXEC");
            allFields.Add("JMTDXEU");
            allFields.Add("JMTDXBC");
            allFields.Add("JMTDXOC");
            allFields.Add("JLMXLC");
            allFields.Add("JLMXLU");
            allFields.Add("JLMXMC");
            allFields.Add("JLMXSC");
            allFields.Add("JLMXEC");
            allFields.Add("JLMXEU");
            allFields.Add("JLMXBC");
            allFields.Add("JLMXOC");
            allFields.Add("JNMXLC");
            allFields.Add("JNMXLU");
            allFields.Add("JNMXMC");
            allFields.Add("JNMXSC");
            allFields.Add("JNMXEC");
            allFields.Add("JNMXEU");
            allFields.Add("JNMXBC");
            allFields.Add("JNMXOC");
            allFields.Add("JPTDXLC");
            allFields.Add("JPTDXLU");
            allFields.Add("JPTDXEC");
            allFields.Add("JPTDXEU");
            allFields.Add("JJTDXLD");
            allFields.Add("JJTDXMD");
            allFields.Add("JJTDXSD");
            allFields.Add("JJTDXED");
            allFields.Add("JJTDXBD");
            allFields.Add("JJTDXOD");
            // JXEFA, JXPFA and JXCFA mirror JJFAM, JPFAM and JCFAM. As there, JXPFA1 to JXPFA4
            // write named Extras properties, and only JXPFA5 and JXPFA6 keep their numbers in the
            // property name.
            allFields.Add("JXEFA1");
            allFields.Add("JXEFA2");
            allFields.Add("JXEFA3");
            allFields.Add("JXPFA1");
            allFields.Add("JXPFA2");
            allFields.Add("JXPFA3");
            allFields.Add("JXPFA4");
            allFields.Add("JXPFA5");
            allFields.Add("JXPFA6");
            allFields.Add("JXCFA1");
            allFields.Add("JXCFA2");
            allFields.Add("JXCFA3");
            allFields.Add("JXCFA4");
            // JFRMTX1 to JFRMTX6 close the mirrored block and write ExtrasCustomTotl1Totl to
            // ExtrasCustomTotl6Totl; the block has no JX counterpart to JFRMDTE.
            allFields.Add("JFRMTX1");
            allFields.Add("JFRMTX2");
            allFields.Add("JFRMTX3");
            allFields.Add("JFRMTX4");
            allFields.Add("JFRMTX5");
            allFields.Add("JFRMTX6");
            // The last three names are stamps: JOSTAMP is a string, while JDSTAMP and JTSTAMP both
            // read and write the single DateTimeStamp property, one for its date part and one for
            // its time part.
            allFields.Add("JOSTAMP");
            allFields.Add("JDSTAMP");
            allFields.Add("JTSTAMP");
            // The caller receives the only reference to this list, since the mapper keeps none.
            return allFields;
        }

        /// <summary>
        /// Returns the field names that form key number keyNum. Only key 0 is defined, and it
        /// consists of JOB alone. Every other number, negative or positive, throws
        /// NotImplementedException, so a caller probing key numbers has to stop at 0 or catch that
        /// exception.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A new list each call, as in GetFields, so a caller may keep or alter it without
            // affecting other callers.
            List<string> keyFields = new List<string>();
            switch (keyNum)
            {
                // Key 0 is the JOB field, which SetField writes to the Job property and GetField
                // reads back from it.
                case 0: keyFields.Add("JOB"); break;
                default:
                    // The throw happens inside the switch, so the list built above is discarded
                    // and nothing is returned for an undefined key.
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Writes one value into a JobAllFields entity, choosing the property by fieldName. Each
        /// case casts value to the property's expected type without converting. Strings use a
        /// reference cast; bool, Int16, UInt32, Byte, Double and DateTime cases unbox, which
        /// succeeds only for a box of exactly that type. For example, a double field given a boxed
        /// int 5 throws InvalidCastException, while a boxed 5.0 is stored as 5.0. A null or
        /// non-JobAllFields dataObject, or a name with no case, leaves everything unchanged and
        /// raises no error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // Given a field name, figure out which data member to set
            // with the specified value.
            JobAllFields entity = dataObject as JobAllFields;
            // When the as-cast yields null, the whole switch is skipped, so writes aimed at the
            // wrong kind of object vanish without any report.
            if (entity != null)
            {
                // There is no default case, so an unknown or misspelled name falls out of the
                // switch untouched. Each case writes exactly one property. The JDSTAMP and JTSTAMP
                // cases also read DateTimeStamp first, because each rebuilds it from part of the
                // incoming value and part of the current one.
                switch (fieldName)
                {
                    // The key field goes through a plain string cast, so null is stored as null.
                    // This method performs no check that the key is present or non-blank; any such
                    // check would have to come from the Job property itself.
                    case "JOB":
                        entity.Job = (string)value;
                        break;
                    case "JDESC":
                        entity.Description = (string)value;
                        break;
                    case "JADDR1":
                        entity.Address1 = (string)value;
                        break;
                    case "JADDR2":
                        entity.Address2 = (string)value;
                        break;
                    case "JCITY":
                        entity.City = (string)value;
                        break;
                    case "JSTATE":
                        entity.State = (string)value;
                        break;
                    case "JZIP":
                        entity.ZIPCode = (string)value;
                        break;
                    case "JTYPE":
                        entity.Type = (string)value;
                        break;
                    // The only UInt32 unbox, so the caller has to box a uint. A boxed (uint)250
                    // stores 250, while a boxed int 250 throws InvalidCastException even though
                    // the number fits, because unboxing does not convert between integer types.
                    case "JSIZE":
                        entity.Size = (System.UInt32)value;
                        break;
                    case "JUDESC":
                        entity.UnitDescription = (string)value;
                        break;
                    case "JSECID":
                        entity.SecurityID = (string)value;
                        break;
                    case "JSPHN":
                        entity.SitePhoneNumber = (string)value;
                        break;
                    case "JFPHN":
                        entity.FaxPhoneNumber = (string)value;
                        break;
                    case "JPHN":
                        entity.MiscPhoneNumber = (string)value;
                        break;
                    case "JPRJMGR":
                        entity.ProjectManager = (string)value;
                        break;
                    case "JTITL1":
                        entity.MiscTitle1 = (string)value;
                        break;
                    case "JTITL2":
                        entity.MiscTitle2 = (string)value;
                        break;
                    case "JTITL3":
                        entity.MiscTitle3 = (string)value;
                        break;
                    case "JTITL4":
                        entity.MiscTitle4 = (string)value;
                        break;
                    case "JPMEML":
                        entity.ProjectManagerEmail = (string)value;
                        break;
                    case "JSPEML":
                        entity.SuperintendentEmail = (string)value;
                        break;
                    case "JORDER1":
                        entity.ProjMgrSort = (string)value;
                        break;
                    case "JORDER2":
                        entity.UserDefKey2 = (string)value;
                        break;
                    // Int16 unboxes need a boxed short; an int such as 1 fails even though it fits
                    // in a short. A null value throws NullReferenceException, since null cannot be
                    // unboxed to a non-nullable value type. DBNull throws InvalidCastException.
                    case "JSTATUS":
                        entity.Status = (System.Int16)value;
                        break;
                    // Bool cases follow the same unbox rule: only a boxed true or false works, and
                    // a boxed 1 or a string such as "Y" throws InvalidCastException.
                    case "JCOMETH":
                        entity.UsePJChangeManagement = (bool)value;
                        break;
                    case "JEXTRAS":
                        entity.Extras = (System.Int16)value;
                        break;
                    // First of the ten nullable date cases. DBNull.Value clears the property to
                    // null, and any other value is unboxed to DateTime?, which works for a boxed
                    // DateTime. A C# null, unlike DBNull, throws NullReferenceException at
                    // value.GetType(), so a caller clearing one of these dates must pass
                    // DBNull.Value, not null.
                    case "JESTSD":
                        // Comparing GetType() with typeof(DBNull) is an exact type test. Because
                        // DBNull is sealed and has only the single DBNull.Value instance, it is
                        // the same as asking whether value is DBNull.Value.
                        if (value.GetType() != typeof(DBNull))
                            entity.EstimatedStartDate = (System.DateTime?)value;
                        else
                            entity.EstimatedStartDate = null;
                        break;
                    // JESTCD through JLCUPD repeat the JESTSD pattern unchanged. Each date is
                    // written on its own, so clearing an estimated date leaves the revised and
                    // actual dates as they were.
                    case "JESTCD":
                        if (value.GetType() != typeof(DBNull))
                            entity.EstimatedCompDate = (System.DateTime?)value;
                        else
                            entity.EstimatedCompDate = null;
                        break;
                    case "JREVSD":
                        if (value.GetType() != typeof(DBNull))
                            entity.RevisedStartDate = (System.DateTime?)value;
                        else
                            entity.RevisedStartDate = null;
                        break;
                    case "JREVCD":
                        if (value.GetType() != typeof(DBNull))
                            entity.RevisedCompDate = (System.DateTime?)value;
                        else
                            entity.RevisedCompDate = null;
                        break;
                    case "JACTSD":
                        if (value.GetType() != typeof(DBNull))
                            entity.ActualStartDate = (System.DateTime?)value;
                        else
                            entity.ActualStartDate = null;
                        break;
                    case "JACTCD":
                        if (value.GetType() != typeof(DBNull))
                            entity.ActualCompleteDate = (System.DateTime?)value;
                        else
                            entity.ActualCompleteDate = null;
                        break;
                    case "JLCUPD":
                        if (value.GetType() != typeof(DBNull))
                            entity.LastCostUpdate = (System.DateTime?)value;
                        else
                            entity.LastCostUpdate = null;
                        break;
                    // The twelve checklist cases stay separate because the properties are
                    // separate. There is no indexed property, so each numbered name needs its own
                    // case here and in GetField.
                    case "JCLST1":
                        entity.Checklist1 = (bool)value;
                        break;
                    case "JCLST2":
                        entity.Checklist2 = (bool)value;
                        break;
                    case "JCLST3":
                        entity.Checklist3 = (bool)value;
                        break;
                    case "JCLST4":
                        entity.Checklist4 = (bool)value;
                        break;
                    case "JCLST5":
                        entity.Checklist5 = (bool)value;
                        break;
                    case "JCLST6":
                        entity.Checklist6 = (bool)value;
                        break;
                    case "JCLST7":
                        entity.Checklist7 = (bool)value;
                        break;
                    case "JCLST8":
                        entity.Checklist8 = (bool)value;
                        break;
                    case "JCLST9":
                        entity.Checklist9 = (bool)value;
                        break;
                    case "JCLST10":
                        entity.Checklist10 = (bool)value;
                        break;
                    case "JCLST11":
                        entity.Checklist11 = (bool)value;
                        break;
                    case "JCLST12":
                        entity.Checklist12 = (bool)value;
                        break;
                    // ARCustomer, written here, and Customer, written by JCUST further down, are
                    // separate properties; this method never sets one from the other.
                    case "JARCUST":
                        entity.ARCustomer = (string)value;
                        break;
                    // JARTGRP writes JobTaxGroup, while JLTXGRP to JOTXGRP below write six further
                    // tax group properties; all seven are plain strings.
                    case "JARTGRP":
                        entity.JobTaxGroup = (string)value;
                        break;
                    case "JBMETH":
                        entity.BillingMethod = (System.Int16)value;
                        break;
                    case "JBLEVEL":
                        entity.BillingLevel = (System.Int16)value;
                        break;
                    // Writes RevenueAccountJREVACT; the JREVACC case below writes
                    // RevenueAccountJREVACC. Both are strings, so swapping the two case labels
                    // would compile and silently cross the two columns.
                    case "JREVACT":
                        entity.RevenueAccountJREVACT = (string)value;
                        break;
                    // Double cases store exactly what arrives, with no scaling, rounding or range
                    // check; negative values, NaN and infinities are kept as given.
                    case "JRTNPCT":
                        entity.RetainagePercentJRTNPCT = (System.Double)value;
                        break;
                    case "JEXFC":
                        entity.ExemptfromFinanceCharg = (bool)value;
                        break;
                    // JFCTYPE is an Int16 code, while JFCPCNT and JFCFLAT next to it are doubles.
                    // SetField does not make either amount depend on the code, so all three are
                    // stored independently.
                    case "JFCTYPE":
                        entity.FinanceChargeType = (System.Int16)value;
                        break;
                    case "JFCPCNT":
                        entity.FinanceChargePercentage = (System.Double)value;
                        break;
                    case "JFCFLAT":
                        entity.FinanceChargeFlatRate = (System.Double)value;
                        break;
                    case "JSCOPE":
                        entity.ScopeofWork = (string)value;
                        break;
                    // JCERT writes DailyEntryControl as an Int16; the property name does not echo
                    // the field name, so code searches should use "JCERT".
                    case "JCERT":
                        entity.DailyEntryControl = (System.Int16)value;
                        break;
                    case "JWCGRP":
                        entity.WorkersCompGroup = (string)value;
                        break;
                    case "JPRBANK":
                        entity.PRBankAccount = (string)value;
                        break;
                    // BurdenPercent is stored as the double received; no conversion between a
                    // fraction and a percentage happens here.
                    case "JBURPCT":
                        entity.BurdenPercent = (System.Double)value;
                        break;
                    case "JWRKST":
                        entity.WorkState = (string)value;
                        break;
                    // JWRKCTY writes WorkLocal, the neighbour of WorkState above; both are plain
                    // string copies.
                    case "JWRKCTY":
                        entity.WorkLocal = (string)value;
                        break;
                    case "JERCODE":
                        entity.DefaultRevenueCode = (string)value;
                        break;
                    // OnHold is an ordinary bool unbox. SetField does not consult it, so fields
                    // written after JHOLD are stored whatever its value is.
                    case "JHOLD":
                        entity.OnHold = (bool)value;
                        break;
                    case "JAUTH":
                        entity.ApprovalID = (string)value;
                        break;
                    case "JAPBANK":
                        entity.APBankAccount = (string)value;
                        break;
                    case "JLTXGRP":
                        entity.LaborTaxGroup = (string)value;
                        break;
                    case "JMTXGRP":
                        entity.MaterialTaxGroup = (string)value;
                        break;
                    case "JSTXGRP":
                        entity.SubcontractTaxGroup = (string)value;
                        break;
                    case "JETXGRP":
                        entity.EquipmentTaxGroup = (string)value;
                        break;
                    case "JBTXGRP":
                        entity.OverheadTaxGroup = (string)value;
                        break;
                    case "JOTXGRP":
                        entity.OtherTaxGroup = (string)value;
                        break;
                    // JCAGRP is an Int16 among string account fields: CostAccountGroup needs a
                    // boxed short, while JPREFIX, JCSTACC, JCOSACC and JREVACC around it need
                    // strings.
                    case "JCAGRP":
                        entity.CostAccountGroup = (System.Int16)value;
                        break;
                    case "JPREFIX":
                        entity.CostAccountPrefix = (string)value;
                        break;
                    case "JCSTACC":
                        entity.CostAccount = (string)value;
                        break;
                    case "JCOSACC":
                        entity.CostofSalesAccount = (string)value;
                        break;
                    // The second revenue account property, kept apart from RevenueAccountJREVACT,
                    // which the JREVACT case sets.
                    case "JREVACC":
                        entity.RevenueAccountJREVACC = (string)value;
                        break;
                    // RevenueRecogMethod is an Int16 code; the cost and revenue amounts below are
                    // written without reference to it.
                    case "JRVRMTH":
                        entity.RevenueRecogMethod = (System.Int16)value;
                        break;
                    // Each of the four six-case runs from here to JCREMA writes four bool
                    // properties and two double properties. SetField keeps no link between a flag
                    // and the amounts beside it. Setting a Min amount does not set the matching
                    // Use flag, and a false flag does not clear its amounts.
                    case "JCPSLW":
                        entity.ProduceSubcntrctrLnWvr = (bool)value;
                        break;
                    case "JCUSCLA":
                        entity.UseSbcntrctrCommLWAmn = (bool)value;
                        break;
                    case "JCMLSCA":
                        entity.MinSbcntrctrCommLWAmn = (System.Double)value;
                        break;
                    case "JCMLWSA":
                        entity.MinSubcontractorLWAmnt = (System.Double)value;
                        break;
                    case "JCRSCR":
                        entity.ReqSubcntrctrCrtfdRpts = (bool)value;
                        break;
                    case "JCRSMA":
                        entity.ReqSbcntrctrMstrApprvl = (bool)value;
                        break;
                    case "JCPPLW":
                        entity.ProduceSupplierLienWvr = (bool)value;
                        break;
                    case "JCUPCLA":
                        entity.UseSupplrCommtmnLWAmn = (bool)value;
                        break;
                    case "JCMLPCA":
                        entity.MinSupplrCommtmnLWAmn = (System.Double)value;
                        break;
                    case "JCMLWPA":
                        entity.MinSupplierLWAmount = (System.Double)value;
                        break;
                    case "JCRPCR":
                        entity.ReqSupplierCertifdRpts = (bool)value;
                        break;
                    case "JCRPMA":
                        entity.ReqSupplierMastrApprvl = (bool)value;
                        break;
                    case "JCPOLW":
                        entity.ProduceOtherLienWaiver = (bool)value;
                        break;
                    case "JCUOCLA":
                        entity.UseOthrCommtmntLWAmnt = (bool)value;
                        break;
                    case "JCMLOCA":
                        entity.MinOthrCommtmntLWAmnt = (System.Double)value;
                        break;
                    case "JCMLWOA":
                        entity.MinOtherLWAmount = (System.Double)value;
                        break;
                    case "JCROCR":
                        entity.ReqOtherCertifiedRpts = (bool)value;
                        break;
                    case "JCROMA":
                        entity.ReqOtherMasterApproval = (bool)value;
                        break;
                    case "JCPELW":
                        entity.ProduceEqpSupplrLnWvr = (bool)value;
                        break;
                    case "JCUECLA":
                        entity.UseEqpSupplrComLWAmn = (bool)value;
                        break;
                    case "JCMLECA":
                        entity.MinEqpSupplrComLWAmn = (System.Double)value;
                        break;
                    case "JCMLWEA":
                        entity.MinEquipSupplrLWAmunt = (System.Double)value;
                        break;
                    case "JCRECR":
                        entity.ReqEqpSupplrCrtfdRpts = (bool)value;
                        break;
                    case "JCREMA":
                        entity.ReqEqpSupplrMstrApprv = (bool)value;
                        break;
                    // The only Byte unbox. A value arriving as an int, even a small one like 20,
                    // must be cast to byte before boxing, and no number above 255 can reach
                    // LastDayofMonth through this method.
                    case "JCLDOM":
                        entity.LastDayofMonth = (System.Byte)value;
                        break;
                    // JCLWCTD and JCLWUTD are Int16 values despite the ThruDate wording in their
                    // property names, so a DateTime passed for either throws InvalidCastException.
                    case "JCLWCTD":
                        entity.LWConditionalThruDate = (System.Int16)value;
                        break;
                    case "JCLWUTD":
                        entity.LWUncondThruDate = (System.Int16)value;
                        break;
                    case "JCJUR":
                        entity.Jurisdiction = (string)value;
                        break;
                    // CertRptWeekEndingDay is also an Int16, and MasterCmplncTolerance after it is
                    // a double; a day passed as a DayOfWeek enum value would not unbox here.
                    case "JCDWEND":
                        entity.CertRptWeekEndingDay = (System.Int16)value;
                        break;
                    case "JCMCTOL":
                        entity.MasterCmplncTolerance = (System.Double)value;
                        break;
                    // JCUST to JCPHN2 are plain string copies into the Customer and Billto
                    // properties; none of them is compared with ARCustomer or with each other.
                    case "JCUST":
                        entity.Customer = (string)value;
                        break;
                    case "JCNAME":
                        entity.CustomerName = (string)value;
                        break;
                    case "JCADDR1":
                        entity.CustomerAddress1 = (string)value;
                        break;
                    case "JCADDR2":
                        entity.CustomerAddress2 = (string)value;
                        break;
                    case "JCCITY":
                        entity.CustomerCity = (string)value;
                        break;
                    case "JCSTATE":
                        entity.CustomerState = (string)value;
                        break;
                    case "JCZIP":
                        entity.CustomerZIPCode = (string)value;
                        break;
                    case "JCCONT1":
                        entity.CustomerContact1 = (string)value;
                        break;
                    case "JCPHN1":
                        entity.CustomerPhone1 = (string)value;
                        break;
                    case "JCFAX":
                        entity.CustomerFaxNumber = (string)value;
                        break;
                    case "JBADDR1":
                        entity.BilltoAddress1 = (string)value;
                        break;
                    case "JBADDR2":
                        entity.BilltoAddress2 = (string)value;
                        break;
                    case "JBCITY":
                        entity.Billtocity = (string)value;
                        break;
                    case "JBSTATE":
                        entity.Billtostate = (string)value;
                        break;
                    case "JBZIP":
                        entity.BilltoZIPCode = (string)value;
                        break;
                    case "JCCONT2":
                        entity.CustomerContact2 = (string)value;
                        break;
                    case "JCPHN2":
                        entity.CustomerPhone2 = (string)value;
                        break;
                    // OwnerContractID is a string copied as is; null is kept and DBNull throws.
                    case "JOWNCNT":
                        entity.OwnerContractID = (string)value;
                        break;
                    // JCDATE is the eighth nullable date case and uses the same DBNull test:
                    // DBNull clears ContractDate, a boxed DateTime sets it, and a C# null throws
                    // NullReferenceException.
                    case "JCDATE":
                        if (value.GetType() != typeof(DBNull))
                            entity.ContractDate = (System.DateTime?)value;
                        else
                            entity.ContractDate = null;
                        break;
                    // Writes RetainagePercentJRETPCT, the counterpart of RetainagePercentJRTNPCT
                    // written by the JRTNPCT case; both are doubles, and neither case reads or
                    // updates the other.
                    case "JRETPCT":
                        entity.RetainagePercentJRETPCT = (System.Double)value;
                        break;
                    case "JCTYPE":
                        entity.ContractType = (string)value;
                        break;
                    case "JCNT":
                        entity.Contract = (string)value;
                        break;
                    case "JCNI":
                        entity.Item = (string)value;
                        break;
                    // From here to JFRMT6 nearly every case is a double unbox, so the cases differ
                    // only in their target property. A value read as decimal or float has to be
                    // converted to double before it reaches SetField.
                    case "JOCNT":
                        entity.OriginalContractAmount = (System.Double)value;
                        break;
                    case "JPCNTC":
                        entity.PotentialContractChangs = (System.Double)value;
                        break;
                    case "JPCNTC2":
                        entity.SubmittedContractChangs = (System.Double)value;
                        break;
                    case "JPCNTC3":
                        entity.VerbalOkayContrctChngs = (System.Double)value;
                        break;
                    // JACNTC writes the JTD member of the AprvdContractChgs family; the other
                    // periods are written by JYTDACN to JNMACN after JRVCNT, so this family's
                    // field names do not share one stem.
                    case "JACNTC":
                        entity.JTDAprvdContractChgs = (System.Double)value;
                        break;
                    // RevisedContractAmount is stored as received. SetField does not derive it
                    // from OriginalContractAmount and the change amounts, so it holds whatever the
                    // source holds even if those do not add up.
                    case "JRVCNT":
                        entity.RevisedContractAmount = (System.Double)value;
                        break;
                    case "JYTDACN":
                        entity.YTDAprvdContractChgs = (System.Double)value;
                        break;
                    case "JQTDACN":
                        entity.QTDAprvdContractChgs = (System.Double)value;
                        break;
                    case "JMTDACN":
                        entity.MTDAprvdContractChgs = (System.Double)value;
                        break;
                    case "JLMACN":
                        entity.LMAprvdContractChgs = (System.Double)value;
                        break;
                    case "JNMACN":
                        entity.NMAprvdContractChgs = (System.Double)value;
                        break;
                    // JJTDWB to JNMWB fill six WorkBilled properties, one per prefix. The same
                    // six-prefix pattern repeats for RetainageHeld, Payments and Adjustment below,
                    // 24 cases in all.
                    case "JJTDWB":
                        entity.JTDWorkBilled = (System.Double)value;
                        break;
                    case "JYTDWB":
                        entity.YTDWorkBilled = (System.Double)value;
                        break;
                    case "JQTDWB":
                        entity.QTDWorkBilled = (System.Double)value;
                        break;
                    case "JMTDWB":
                        entity.MTDWorkBilled = (System.Double)value;
                        break;
                    case "JLMWB":
                        entity.LMWorkBilled = (System.Double)value;
                        break;
                    case "JNMWB":
                        entity.NMWorkBilled = (System.Double)value;
                        break;
                    case "JJTDRH":
                        entity.JTDRetainageHeld = (System.Double)value;
                        break;
                    case "JYTDRH":
                        entity.YTDRetainageHeld = (System.Double)value;
                        break;
                    case "JQTDRH":
                        entity.QTDRetainageHeld = (System.Double)value;
                        break;
                    case "JMTDRH":
                        entity.MTDRetainageHeld = (System.Double)value;
                        break;
                    case "JLMRH":
                        entity.LMRetainageHeld = (System.Double)value;
                        break;
                    case "JNMRH":
                        entity.NMRetainageHeld = (System.Double)value;
                        break;
                    case "JJTDPY":
                        entity.JTDPayments = (System.Double)value;
                        break;
                    case "JYTDPY":
                        entity.YTDPayments = (System.Double)value;
                        break;
                    case "JQTDPY":
                        entity.QTDPayments = (System.Double)value;
                        break;
                    case "JMTDPY":
                        entity.MTDPayments = (System.Double)value;
                        break;
                    case "JLMPY":
                        entity.LMPayments = (System.Double)value;
                        break;
                    case "JNMPY":
                        entity.NMPayments = (System.Double)value;
                        break;
                    case "JJTDADJ":
                        entity.JTDAdjustment = (System.Double)value;
                        break;
                    case "JYTDADJ":
                        entity.YTDAdjustment = (System.Double)value;
                        break;
                    case "JQTDADJ":
                        entity.QTDAdjustment = (System.Double)value;
                        break;
                    case "JMTDADJ":
                        entity.MTDAdjustment = (System.Double)value;
                        break;
                    case "JLMADJ":
                        entity.LMAdjustment = (System.Double)value;
                        break;
                    case "JNMADJ":
                        entity.NMAdjustment = (System.Double)value;
                        break;
                    // ReceivableBalance is copied as received; no balance is computed here from
                    // the WorkBilled, RetainageHeld, Payments or Adjustment properties above.
                    case "JBLBAL":
                        entity.ReceivableBalance = (System.Double)value;
                        break;
                    // LastDraw is a string, one of only two non-doubles in this stretch; the other
                    // is OrigEstimateFinalized below.
                    case "JLSTDRR":
                        entity.LastDraw = (string)value;
                        break;
                    // OrigEstimateFinalized is a bool unbox; writing it neither locks nor alters
                    // OriginalEstimate, which the next case sets independently.
                    case "JOESTFN":
                        entity.OrigEstimateFinalized = (bool)value;
                        break;
                    case "JOEST":
                        entity.OriginalEstimate = (System.Double)value;
                        break;
                    case "JPESTC":
                        entity.PendingEstimateChanges = (System.Double)value;
                        break;
                    case "JAESTC":
                        entity.JTDAprvdEstimateChgs = (System.Double)value;
                        break;
                    // TotalEstimate is copied, not computed from OriginalEstimate,
                    // PendingEstimateChanges and JTDAprvdEstimateChgs, so the three need not sum
                    // to it.
                    case "JTEST":
                        entity.TotalEstimate = (System.Double)value;
                        break;
                    case "JYTDAES":
                        entity.YTDAprvdEstimateChgs = (System.Double)value;
                        break;
                    case "JQTDAES":
                        entity.QTDAprvdEstimateChgs = (System.Double)value;
                        break;
                    case "JMTDAES":
                        entity.MTDAprvdEstimateChgs = (System.Double)value;
                        break;
                    case "JLMAES":
                        entity.LMAprvdEstimateChgs = (System.Double)value;
                        break;
                    case "JNMAES":
                        entity.NMAprvdEstimateChgs = (System.Double)value;
                        break;
                    case "JOCOM":
                        entity.OriginalCommitment = (System.Double)value;
                        break;
                    case "JPCOMC":
                        entity.PendingCommitmentChangs = (System.Double)value;
                        break;
                    case "JACOMC":
                        entity.ApprovedCommitmentChngs = (System.Double)value;
                        break;
                    // RevisedCommitment is likewise copied as received, independent of
                    // OriginalCommitment and the commitment change properties around it.
                    case "JRVCOM":
                        entity.RevisedCommitment = (System.Double)value;
                        break;
                    case "JCOMI":
                        entity.CommitmentInvoiced = (System.Double)value;
                        break;
                    // JJTDC to JLPC write eight cost properties; JPTDC and JLPC write WTDCost and
                    // LWCost. The same JPTD-to-WTD and JLP-to-LW mapping holds in every later
                    // family that uses these prefixes, including the mirrored block.
                    case "JJTDC":
                        entity.JTDCost = (System.Double)value;
                        break;
                    case "JYTDC":
                        entity.YTDCost = (System.Double)value;
                        break;
                    case "JQTDC":
                        entity.QTDCost = (System.Double)value;
                        break;
                    case "JMTDC":
                        entity.MTDCost = (System.Double)value;
                        break;
                    case "JLMC":
                        entity.LMCost = (System.Double)value;
                        break;
                    case "JNMC":
                        entity.NMCost = (System.Double)value;
                        break;
                    case "JPTDC":
                        entity.WTDCost = (System.Double)value;
                        break;
                    case "JLPC":
                        entity.LWCost = (System.Double)value;
                        break;
                    // The Taxon cost family repeats the eight prefixes of the cost family above,
                    // in the same order. The tax amounts are stored separately and are not added
                    // into the cost properties.
                    case "JJTDCT":
                        entity.TaxonJTDCost = (System.Double)value;
                        break;
                    case "JYTDCT":
                        entity.TaxonYTDCost = (System.Double)value;
                        break;
                    case "JQTDCT":
                        entity.TaxonQTDCost = (System.Double)value;
                        break;
                    case "JMTDCT":
                        entity.TaxonMTDCost = (System.Double)value;
                        break;
                    case "JLMCT":
                        entity.TaxonLMCost = (System.Double)value;
                        break;
                    case "JNMCT":
                        entity.TaxonNMCost = (System.Double)value;
                        break;
                    case "JPTDCT":
                        entity.TaxonWTDCost = (System.Double)value;
                        break;
                    case "JLPCT":
                        entity.TaxonLWCost = (System.Double)value;
                        break;
                    // DollarsPaid family, with the same eight prefixes and order as the cost
                    // family; each amount is stored as received.
                    case "JJTDDP":
                        entity.JTDDollarsPaid = (System.Double)value;
                        break;
                    case "JYTDDP":
                        entity.YTDDollarsPaid = (System.Double)value;
                        break;
                    case "JQTDDP":
                        entity.QTDDollarsPaid = (System.Double)value;
                        break;
                    case "JMTDDP":
                        entity.MTDDollarsPaid = (System.Double)value;
                        break;
                    case "JLMDP":
                        entity.LMDollarsPaid = (System.Double)value;
                        break;
                    case "JNMDP":
                        entity.NMDollarsPaid = (System.Double)value;
                        break;
                    case "JPTDDP":
                        entity.WTDDollarsPaid = (System.Double)value;
                        break;
                    case "JLPDP":
                        entity.LWDollarsPaid = (System.Double)value;
                        break;
                    case "JJTDDPT":
                        entity.TaxonJTDDollarsPaid = (System.Double)value;
                        break;
                    case "JYTDDPT":
                        entity.TaxonYTDDollarsPaid = (System.Double)value;
                        break;
                    case "JQTDDPT":
                        entity.TaxonQTDDollarsPaid = (System.Double)value;
                        break;
                    case "JMTDDPT":
                        entity.TaxonMTDDollarsPaid = (System.Double)value;
                        break;
                    case "JLMDPT":
                        entity.TaxonLMDollarsPaid = (System.Double)value;
                        break;
                    case "JNMDPT":
                        entity.TaxonNMDollarsPaid = (System.Double)value;
                        break;
                    // Property spellings vary inside this family, with TaxonWTDDollarsPd beside
                    // TaxonLWDollarsPaid, so a search by property name can miss members; the field
                    // names follow the pattern more closely.
                    case "JPTDDPT":
                        entity.TaxonWTDDollarsPd = (System.Double)value;
                        break;
                    case "JLPDPT":
                        entity.TaxonLWDollarsPaid = (System.Double)value;
                        break;
                    // TotalTaxAmount is copied as received and is not summed from the Taxon
                    // properties above.
                    case "JTXAMT":
                        entity.TotalTaxAmount = (System.Double)value;
                        break;
                    // Eight category estimate cases. JLUEST and JEUEST write the Units properties
                    // rather than amounts, but all eight are doubles and are stored the same way.
                    case "JTLEST":
                        entity.TotalLaborEstimate = (System.Double)value;
                        break;
                    case "JLUEST":
                        entity.TotalLaborUnitsEst = (System.Double)value;
                        break;
                    case "JTMEST":
                        entity.TotalMaterialEstimate = (System.Double)value;
                        break;
                    case "JTSEST":
                        entity.TotalSubcontractEst = (System.Double)value;
                        break;
                    case "JTEEST":
                        entity.TotalEquipmentEstimate = (System.Double)value;
                        break;
                    case "JEUEST":
                        entity.TotalEquipmentUnitsEst = (System.Double)value;
                        break;
                    case "JTBEST":
                        entity.TotalOverheadEstimate = (System.Double)value;
                        break;
                    case "JTOEST":
                        entity.TotalOtherEstimate = (System.Double)value;
                        break;
                    // Six category commitment totals, copied independently of the estimates above
                    // and of OriginalCommitment and RevisedCommitment.
                    case "JTLCOM":
                        entity.TotalLaborCommitment = (System.Double)value;
                        break;
                    case "JTMCOM":
                        entity.TotalMaterialCommitment = (System.Double)value;
                        break;
                    case "JTSCOM":
                        entity.TotalSubCommitment = (System.Double)value;
                        break;
                    case "JTECOM":
                        entity.TotalEquipmentCommitmnt = (System.Double)value;
                        break;
                    case "JTBCOM":
                        entity.TotalOverheadCommitment = (System.Double)value;
                        break;
                    case "JTOCOM":
                        entity.TotalOtherCommitment = (System.Double)value;
                        break;
                    // Six CommitmentInvoiced category properties. Their property names abbreviate
                    // irregularly, so the field names JCOMIL to JCOMIO are the steadier guide.
                    case "JCOMIL":
                        entity.CommitmentInvoicdLabr = (System.Double)value;
                        break;
                    case "JCOMIM":
                        entity.CommitmentInvcedMatrl = (System.Double)value;
                        break;
                    case "JCOMIS":
                        entity.CommitmentInvoicedSub = (System.Double)value;
                        break;
                    case "JCOMIE":
                        entity.CommitmentInvcdEqpmnt = (System.Double)value;
                        break;
                    case "JCOMIB":
                        entity.CommitmentInvcedOvrhd = (System.Double)value;
                        break;
                    case "JCOMIO":
                        entity.CommitmentInvoicdOthr = (System.Double)value;
                        break;
                    // Category cost run for the JJTD prefix: eight doubles, six of them cost
                    // amounts and two, JJTDLU and JJTDEU, unit counts. The JMTD, JLM and JNM runs
                    // below repeat this shape exactly.
                    case "JJTDLC":
                        entity.JTDLaborCost = (System.Double)value;
                        break;
                    case "JJTDLU":
                        entity.JTDLaborUnits = (System.Double)value;
                        break;
                    case "JJTDMC":
                        entity.JTDMaterialCost = (System.Double)value;
                        break;
                    case "JJTDSC":
                        entity.JTDSubcontractCost = (System.Double)value;
                        break;
                    case "JJTDEC":
                        entity.JTDEquipmentCost = (System.Double)value;
                        break;
                    case "JJTDEU":
                        entity.JTDEquipmentUnits = (System.Double)value;
                        break;
                    case "JJTDBC":
                        entity.JTDOverheadCost = (System.Double)value;
                        break;
                    case "JJTDOC":
                        entity.JTDOtherCost = (System.Double)value;
                        break;
                    case "JMTDLC":
                        entity.MTDLaborCost = (System.Double)value;
                        break;
                    case "JMTDLU":
                        entity.MTDLaborUnits = (System.Double)value;
                        break;
                    case "JMTDMC":
                        entity.MTDMaterialCost = (System.Double)value;
                        break;
                    case "JMTDSC":
                        entity.MTDSubcontractCost = (System.Double)value;
                        break;
                    case "JMTDEC":
                        entity.MTDEquipmentCost = (System.Double)value;
                        break;
                    case "JMTDEU":
                        entity.MTDEquipmentUnits = (System.Double)value;
                        break;
                    case "JMTDBC":
                        entity.MTDOverheadCost = (System.Double)value;
                        break;
                    case "JMTDOC":
                        entity.MTDOtherCost = (System.Double)value;
                        break;
                    case "JLMLC":
                        entity.LMLaborCost = (System.Double)value;
                        break;
                    case "JLMLU":
                        entity.LMLaborUnits = (System.Double)value;
                        break;
                    case "JLMMC":
                        entity.LMMaterialCost = (System.Double)value;
                        break;
                    case "JLMSC":
                        entity.LMSubcontractCost = (System.Double)value;
                        break;
                    case "JLMEC":
                        entity.LMEquipmentCost = (System.Double)value;
                        break;
                    case "JLMEU":
                        entity.LMEquipmentUnits = (System.Double)value;
                        break;
                    case "JLMBC":
                        entity.LMOverheadCost = (System.Double)value;
                        break;
                    case "JLMOC":
                        entity.LMOtherCost = (System.Double)value;
                        break;
                    case "JNMLC":
                        entity.NMLaborCost = (System.Double)value;
                        break;
                    case "JNMLU":
                        entity.NMLaborUnits = (System.Double)value;
                        break;
                    case "JNMMC":
                        entity.NMMaterialCost = (System.Double)value;
                        break;
                    case "JNMSC":
                        entity.NMSubcontractCost = (System.Double)value;
                        break;
                    case "JNMEC":
                        entity.NMEquipmentCost = (System.Double)value;
                        break;
                    case "JNMEU":
                        entity.NMEquipmentUnits = (System.Double)value;
                        break;
                    case "JNMBC":
                        entity.NMOverheadCost = (System.Double)value;
                        break;
                    case "JNMOC":
                        entity.NMOtherCost = (System.Double)value;
                        break;
                    // The JPTD category run has only four cases, writing WTDLaborCost,
                    // WTDLaborUnits, WTDEquipmentCost and WTDEquipmentUnits; this switch has no
                    // WTD case for the other categories.
                    case "JPTDLC":
                        entity.WTDLaborCost = (System.Double)value;
                        break;
                    case "JPTDLU":
                        entity.WTDLaborUnits = (System.Double)value;
                        break;
                    case "JPTDEC":
                        entity.WTDEquipmentCost = (System.Double)value;
                        break;
                    case "JPTDEU":
                        entity.WTDEquipmentUnits = (System.Double)value;
                        break;
                    // Six JJTD paid cases by category; no other prefix has a per-category paid run
                    // in this switch.
                    case "JJTDLDP":
                        entity.JTDLaborDollarsPaid = (System.Double)value;
                        break;
                    case "JJTDMDP":
                        entity.JTDMaterialDollarsPaid = (System.Double)value;
                        break;
                    case "JJTDSDP":
                        entity.JTDSubDollarsPaid = (System.Double)value;
                        break;
                    case "JJTDEDP":
                        entity.JTDEquipmentDollarsPd = (System.Double)value;
                        break;
                    case "JJTDBDP":
                        entity.JTDOverheadDollarsPaid = (System.Double)value;
                        break;
                    case "JJTDODP":
                        entity.JTDOtherDollarsPaid = (System.Double)value;
                        break;
                    // JLRDATE is the ninth nullable date and follows the JESTSD pattern: DBNull
                    // clears DateofLastReport, and a C# null throws.
                    case "JLRDATE":
                        if (value.GetType() != typeof(DBNull))
                            entity.DateofLastReport = (System.DateTime?)value;
                        else
                            entity.DateofLastReport = null;
                        break;
                    // PercentComplete is stored without any range check and is not derived from
                    // the cost and estimate properties written above.
                    case "JPCTCP":
                        entity.PercentComplete = (System.Double)value;
                        break;
                    case "JJFAM1":
                        entity.MscJobAmt1 = (System.Double)value;
                        break;
                    case "JJFAM2":
                        entity.MscJobAmt2 = (System.Double)value;
                        break;
                    case "JJFAM3":
                        entity.MscJobAmt3 = (System.Double)value;
                        break;
                    // JPFAM1 to JPFAM4 write StoredMaterial, CostAtComp, CostToComp and
                    // LabHrsToComp, and JPFAM5 and JPFAM6 write MscCCAmt5 and MscCCAmt6.
                    // CostAtComp and CostToComp are each copied as received, with no check against
                    // JTDCost or TotalEstimate.
                    case "JPFAM1":
                        entity.StoredMaterial = (System.Double)value;
                        break;
                    case "JPFAM2":
                        entity.CostAtComp = (System.Double)value;
                        break;
                    case "JPFAM3":
                        entity.CostToComp = (System.Double)value;
                        break;
                    case "JPFAM4":
                        entity.LabHrsToComp = (System.Double)value;
                        break;
                    case "JPFAM5":
                        entity.MscCCAmt5 = (System.Double)value;
                        break;
                    case "JPFAM6":
                        entity.MscCCAmt6 = (System.Double)value;
                        break;
                    case "JCFAM1":
                        entity.MscCatAmt1 = (System.Double)value;
                        break;
                    case "JCFAM2":
                        entity.MscCatAmt2 = (System.Double)value;
                        break;
                    case "JCFAM3":
                        entity.MscCatAmt3 = (System.Double)value;
                        break;
                    case "JCFAM4":
                        entity.MscCatAmt4 = (System.Double)value;
                        break;
                    // Six CustomTotal properties, all doubles stored as received.
                    case "JFRMT1":
                        entity.CustomTotal1Total = (System.Double)value;
                        break;
                    case "JFRMT2":
                        entity.CustomTotal2Total = (System.Double)value;
                        break;
                    case "JFRMT3":
                        entity.CustomTotal3Total = (System.Double)value;
                        break;
                    case "JFRMT4":
                        entity.CustomTotal4Total = (System.Double)value;
                        break;
                    case "JFRMT5":
                        entity.CustomTotal5Total = (System.Double)value;
                        break;
                    case "JFRMT6":
                        entity.CustomTotal6Total = (System.Double)value;
                        break;
                    // JFRMDTE, the tenth and last nullable date, writes LastCustomTotalUpdate with
                    // the same DBNull test.
                    case "JFRMDTE":
                        if (value.GetType() != typeof(DBNull))
                            entity.LastCustomTotalUpdate = (System.DateTime?)value;
                        else
                            entity.LastCustomTotalUpdate = null;
                        break;
                    // First case of the mirrored block. From JXOCNT to JFRMTX6 each case writes a
                    // double property, in the same order as the doubles from JOCNT to JFRMT6, with
                    // property names mostly prefixed Extras, Extra or Extr.
                    case "JXOCNT":
                        entity.ExtrasOrigContractAmnt = (System.Double)value;
                        break;
                    case "JXPCNTC":
                        entity.ExtrsPotntlCntrctChngs = (System.Double)value;
                        break;
                    case "JXPCNT2":
                        entity.ExtrsSbmttdCntrctChngs = (System.Double)value;
                        break;
                    case "JXPCNT3":
                        entity.ExtrsVrblOkyCntrctChn = (System.Double)value;
                        break;
                    case "JXACNTC":
                        entity.ExtrsJTDAprvdCntrcChg = (System.Double)value;
                        break;
                    case "JXRVCNT":
                        entity.ExtrasRevisedCntrctAmt = (System.Double)value;
                        break;
                    case "JXYTDAC":
                        entity.ExtrsYTDAprvdCntrcChg = (System.Double)value;
                        break;
                    case "JXQTDAC":
                        entity.ExtrsQTDAprvdCntrcChg = (System.Double)value;
                        break;
                    case "JXMTDAC":
                        entity.ExtrsMTDAprvdCntrcChg = (System.Double)value;
                        break;
                    case "JXLMAC":
                        entity.ExtrsLMAprvdCntrcChgs = (System.Double)value;
                        break;
                    case "JXNMAC":
                        entity.ExtrsNMAprvdCntrcChgs = (System.Double)value;
                        break;
                    case "JXJTDWB":
                        entity.ExtrasJTDWorkBilled = (System.Double)value;
                        break;
                    case "JXYTDWB":
                        entity.ExtrasYTDWorkBilled = (System.Double)value;
                        break;
                    case "JXQTDWB":
                        entity.ExtrasQTDWorkBilled = (System.Double)value;
                        break;
                    case "JXMTDWB":
                        entity.ExtrasMTDWorkBilled = (System.Double)value;
                        break;
                    case "JXLMWB":
                        entity.ExtrasLMWorkBilled = (System.Double)value;
                        break;
                    case "JXNMWB":
                        entity.ExtrasNMWorkBilled = (System.Double)value;
                        break;
                    case "JXJTDRH":
                        entity.ExtrasJTDRetainageHeld = (System.Double)value;
                        break;
                    case "JXYTDRH":
                        entity.ExtrasYTDRetainageHeld = (System.Double)value;
                        break;
                    case "JXQTDRH":
                        entity.ExtrasQTDRetainageHeld = (System.Double)value;
                        break;
                    case "JXMTDRH":
                        entity.ExtrasMTDRetainageHeld = (System.Double)value;
                        break;
                    case "JXLMRH":
                        entity.ExtrasLMRetainageHeld = (System.Double)value;
                        break;
                    case "JXNMRH":
                        entity.ExtrasNMRetainageHeld = (System.Double)value;
                        break;
                    case "JXJTDPY":
                        entity.ExtrasJTDPayments = (System.Double)value;
                        break;
                    case "JXYTDPY":
                        entity.ExtrasYTDPayments = (System.Double)value;
                        break;
                    case "JXQTDPY":
                        entity.ExtrasQTDPayments = (System.Double)value;
                        break;
                    case "JXMTDPY":
                        entity.ExtrasMTDPayments = (System.Double)value;
                        break;
                    case "JXLMPY":
                        entity.ExtrasLMPayments = (System.Double)value;
                        break;
                    case "JXNMPY":
                        entity.ExtrasNMPayments = (System.Double)value;
                        break;
                    case "JXJTDAD":
                        entity.ExtrasJTDAdjustment = (System.Double)value;
                        break;
                    case "JXYTDAD":
                        entity.ExtrasYTDAdjustment = (System.Double)value;
                        break;
                    case "JXQTDAD":
                        entity.ExtrasQTDAdjustment = (System.Double)value;
                        break;
                    case "JXMTDAD":
                        entity.ExtrasMTDAdjustment = (System.Double)value;
                        break;
                    case "JXLMAD":
                        entity.ExtrasLMAdjustment = (System.Double)value;
                        break;
                    case "JXNMAD":
                        entity.ExtrasNMAdjustment = (System.Double)value;
                        break;
                    // JXBLBAL writes ExtrasBillingBalance, the mirror of ReceivableBalance written
                    // by JBLBAL; it too is copied rather than computed.
                    case "JXBLBAL":
                        entity.ExtrasBillingBalance = (System.Double)value;
                        break;
                    case "JOXEST":
                        entity.ExtrasOriginalEstimate = (System.Double)value;
                        break;
                    case "JPXEST":
                        entity.ExtrasPndngEstimatChgs = (System.Double)value;
                        break;
                    case "JAXEST":
                        entity.ExtrasJTDAprvdEstChgs = (System.Double)value;
                        break;
                    case "JTXEST":
                        entity.ExtrasTotalEstimate = (System.Double)value;
                        break;
                    case "JAXYTDE":
                        entity.ExtrasYTDAprvdEstChgs = (System.Double)value;
                        break;
                    case "JAXQTDE":
                        entity.ExtrasQTDAprvdEstChgs = (System.Double)value;
                        break;
                    case "JAXMTDE":
                        entity.ExtrasMTDAprvdEstChgs = (System.Double)value;
                        break;
                    case "JAXLME":
                        entity.ExtrasLMAprvdEstChgs = (System.Double)value;
                        break;
                    case "JAXNME":
                        entity.ExtrasNMAprvdEstChgs = (System.Double)value;
                        break;
                    case "JOXCOM":
                        entity.ExtraOriginalCommitment = (System.Double)value;
                        break;
                    case "JPXCOM":
                        entity.ExtrPndngCommtmntChngs = (System.Double)value;
                        break;
                    case "JAXCOM":
                        entity.ExtrApprvdCommtmntChng = (System.Double)value;
                        break;
                    case "JRVXCOM":
                        entity.ExtraRevisedCommitment = (System.Double)value;
                        break;
                    case "JCOMXI":
                        entity.ExtraCommitmentInvoiced = (System.Double)value;
                        break;
                    case "JJTDXC":
                        entity.ExtrasJTDCost = (System.Double)value;
                        break;
                    case "JYTDXC":
                        entity.ExtrasYTDCost = (System.Double)value;
                        break;
                    case "JQTDXC":
                        entity.ExtrasQTDCost = (System.Double)value;
                        break;
                    // JMTDXC writes ExtrasMTDCst and JMTDXCT writes TaxonExtrasMTDCst; these two
                    // property spellings differ from the neighbouring Cost properties, so look
                    // this pair up by field name.
                    case "JMTDXC":
                        entity.ExtrasMTDCst = (System.Double)value;
                        break;
                    case "JLMXC":
                        entity.ExtrasLMCost = (System.Double)value;
                        break;
                    case "JNMXC":
                        entity.ExtrasNMCost = (System.Double)value;
                        break;
                    case "JPTDXC":
                        entity.ExtrasWTDCost = (System.Double)value;
                        break;
                    case "JLPXC":
                        entity.ExtrasLWCost = (System.Double)value;
                        break;
                    case "JJTDXCT":
                        entity.TaxonExtrasJTDCost = (System.Double)value;
                        break;
                    case "JYTDXCT":
                        entity.TaxonExtrasYTDCost = (System.Double)value;
                        break;
                    case "JQTDXCT":
                        entity.TaxonExtrasQTDCost = (System.Double)value;
                        break;
                    case "JMTDXCT":
                        entity.TaxonExtrasMTDCst = (System.Double)value;
                        break;
                    case "JLMXCT":
                        entity.TaxonExtrasLMCost = (System.Double)value;
                        break;
                    case "JNMXCT":
                        entity.TaxonExtrasNMCost = (System.Double)value;
                        break;
                    case "JPTDXCT":
                        entity.TaxonExtrasWTDCost = (System.Double)value;
                        break;
                    case "JLPXCT":
                        entity.TaxonExtrasLWCost = (System.Double)value;
                        break;
                    case "JJTDXDP":
                        entity.ExtrasJTDDollarsPaid = (System.Double)value;
                        break;
                    case "JYTDXDP":
                        entity.ExtrasYTDDollarsPaid = (System.Double)value;
                        break;
                    case "JQTDXDP":
                        entity.ExtrasQTDDollarsPaid = (System.Double)value;
                        break;
                    case "JMTDXDP":
                        entity.ExtrasMTDDollarsPaid = (System.Double)value;
                        break;
                    case "JLMXDP":
                        entity.ExtrasLMDollarsPaid = (System.Double)value;
                        break;
                    case "JNMXDP":
                        entity.ExtrasNMDollarsPaid = (System.Double)value;
                        break;
                    case "JPTDXDP":
                        entity.ExtrasWTDDollarsPaid = (System.Double)value;
                        break;
                    case "JLPXDP":
                        entity.ExtrasLWDollarsPaid = (System.Double)value;
                        break;
                    // In this family the property prefix changes from Taxon to Tax for six cases.
                    // It returns to Taxon for JPTDXDT and JLPXDPT, which write TaxonExtrasWTDDP
                    // and TaxonExtrasLWDP.
                    case "JJTDXDT":
                        entity.TaxExtrasJTDDollrsPd = (System.Double)value;
                        break;
                    case "JYTDXDT":
                        entity.TaxExtrasYTDDollrsPd = (System.Double)value;
                        break;
                    case "JQTDXDT":
                        entity.TaxExtrasQTDDollrsPd = (System.Double)value;
                        break;
                    case "JMTDXDT":
                        entity.TaxExtrasMTDDollrsPd = (System.Double)value;
                        break;
                    case "JLMXDPT":
                        entity.TaxExtrasLMDollrsPd = (System.Double)value;
                        break;
                    case "JNMXDPT":
                        entity.TaxExtrasNMDollrsPd = (System.Double)value;
                        break;
                    case "JPTDXDT":
                        entity.TaxonExtrasWTDDP = (System.Double)value;
                        break;
                    case "JLPXDPT":
                        entity.TaxonExtrasLWDP = (System.Double)value;
                        break;
                    case "JTXXAMT":
                        entity.ExtrasTotalTaxAmount = (System.Double)value;
                        break;
                    case "JTXLEST":
                        entity.ExtrasTotalLaborEstimt = (System.Double)value;
                        break;
                    // JAXLUES writes ExtrasTotlLabrUntsEst, the mirror of TotalLaborUnitsEst,
                    // although its field name does not start with JTX like its neighbours; JAXEUES
                    // below is its equipment units twin.
                    case "JAXLUES":
                        entity.ExtrasTotlLabrUntsEst = (System.Double)value;
                        break;
                    case "JTXMEST":
                        entity.ExtrasTotalMaterialEst = (System.Double)value;
                        break;
                    case "JTXSEST":
                        entity.ExtraTotalSubEstimate = (System.Double)value;
                        break;
                    case "JTXEEST":
                        entity.ExtraTotalEqpmentEstmt = (System.Double)value;
                        break;
                    case "JAXEUES":
                        entity.ExtrTotlEqpmntUntsEst = (System.Double)value;
                        break;
                    case "JTXBEST":
                        entity.ExtraTotalOverheadEst = (System.Double)value;
                        break;
                    case "JTXOEST":
                        entity.ExtraTotalOtherEstimat = (System.Double)value;
                        break;
                    case "JTXLCOM":
                        entity.ExtraTotalLabrCommtmnt = (System.Double)value;
                        break;
                    case "JTXMCOM":
                        entity.ExtraTotalMatCommitmnt = (System.Double)value;
                        break;
                    case "JTXSCOM":
                        entity.ExtraTotalSubCommitmnt = (System.Double)value;
                        break;
                    case "JTXECOM":
                        entity.ExtrTotlEqpmntCommtmnt = (System.Double)value;
                        break;
                    case "JTXBCOM":
                        entity.ExtraTotlOvrhdCommtmnt = (System.Double)value;
                        break;
                    case "JTXOCOM":
                        entity.ExtraTotalOthrCommtmnt = (System.Double)value;
                        break;
                    case "JCOMXIL":
                        entity.ExtraCommtmntInvLabr = (System.Double)value;
                        break;
                    case "JCOMXIM":
                        entity.ExtrCommtmntInvMatrl = (System.Double)value;
                        break;
                    case "JCOMXIS":
                        entity.ExtraCommitmntInvSub = (System.Double)value;
                        break;
                    case "JCOMXIE":
                        entity.ExtrCommtmntInvEqpmn = (System.Double)value;
                        break;
                    case "JCOMXIB":
                        entity.ExtrCommtmntInvOvrhd = (System.Double)value;
                        break;
                    case "JCOMXIO":
                        entity.ExtraCommtmntInvOthr = (System.Double)value;
                        break;
                    // The mirrored category cost runs repeat the shape that starts at JJTDLC:
                    // eight cases each for JJTDX, JMTDX, JLMX and JNMX, then a four-case JPTDX
                    // run.
                    case "JJTDXLC":
                        entity.ExtrasJTDLaborCost = (System.Double)value;
                        break;
                    case "JJTDXLU":
                        entity.ExtrasJTDLaborUnits = (System.Double)value;
                        break;
                    case "JJTDXMC":
                        entity.ExtrasJTDMaterialCost = (System.Double)value;
                        break;
                    case "JJTDXSC":
                        entity.ExtrasJTDSubCost = (System.Double)value;
                        break;
                    case "JJTDXEC":
                        entity.ExtrasJTDEquipmentCost = (System.Double)value;
                        break;
                    case "JJTDXEU":
                        entity.ExtrasJTDEquipmentUnts = (System.Double)value;
                        break;
                    case "JJTDXBC":
                        entity.ExtrasJTDOverheadCost = (System.Double)value;
                        break;
                    case "JJTDXOC":
                        entity.ExtrasJTDOtherCost = (System.Double)value;
                        break;
                    case "JMTDXLC":
                        entity.ExtrasMTDLaborCost = (System.Double)value;
                        break;
                    case "JMTDXLU":
                        entity.ExtrasMTDLaborUnits = (System.Double)value;
                        break;
                    case "JMTDXMC":
                        entity.ExtrasMTDMaterialCost = (System.Double)value;
                        break;
                    case "JMTDXSC":
                        entity.ExtrasMTDSubCost = (System.Double)value;
                        break;
                    case "JMTDXEC":
                        entity.ExtrasMTDEquipmentCost = (System.Double)value;
                        break;
                    case "JMTDXEU":
                        entity.ExtrasMTDEquipmentUnts = (System.Double)value;
                        break;
                    case "JMTDXBC":
                        entity.ExtrasMTDOverheadCost = (System.Double)value;
                        break;
                    case "JMTDXOC":
                        entity.ExtrasMTDOtherCost = (System.Double)value;
                        break;
                    case "JLMXLC":
                        entity.ExtrasLMLaborCost = (System.Double)value;
                        break;
                    case "JLMXLU":
                        entity.ExtrasLMLaborUnits = (System.Double)value;
                        break;
                    case "JLMXMC":
                        entity.ExtrasLMMaterialCost = (System.Double)value;
                        break;
                    case "JLMXSC":
                        entity.ExtrasLMSubCost = (System.Double)value;
                        break;
                    case "JLMXEC":
                        entity.ExtrasLMEquipmentCost = (System.Double)value;
                        break;
                    case "JLMXEU":
                        entity.ExtrasLMEquipmentUnits = (System.Double)value;
                        break;
                    case "JLMXBC":
                        entity.ExtrasLMOverheadCost = (System.Double)value;
                        break;
                    case "JLMXOC":
                        entity.ExtrasLMOtherCost = (System.Double)value;
                        break;
                    case "JNMXLC":
                        entity.ExtrasNMLaborCost = (System.Double)value;
                        break;
                    case "JNMXLU":
                        entity.ExtrasNMLaborUnits = (System.Double)value;
                        break;
                    case "JNMXMC":
                        entity.ExtrasNMMaterialCost = (System.Double)value;
                        break;
                    case "JNMXSC":
                        entity.ExtrasNMSubCost = (System.Double)value;
                        break;
                    case "JNMXEC":
                        entity.ExtrasNMEquipmentCost = (System.Double)value;
                        break;
                    case "JNMXEU":
                        entity.ExtrasNMEquipmentUnits = (System.Double)value;
                        break;
                    case "JNMXBC":
                        entity.ExtrasNMOverheadCost = (System.Double)value;
                        break;
                    case "JNMXOC":
                        entity.ExtrasNMOtherCost = (System.Double)value;
                        break;
                    case "JPTDXLC":
                        entity.ExtrasWTDLaborCost = (System.Double)value;
                        break;
                    case "JPTDXLU":
                        entity.ExtrasWTDLaborUnits = (System.Double)value;
                        break;
                    case "JPTDXEC":
                        entity.ExtrasWTDEquipmentCost = (System.Double)value;
                        break;
                    case "JPTDXEU":
                        entity.ExtrasWTDEquipmentUnts = (System.Double)value;
                        break;
                    // Six JJTD paid cases by category for the mirrored block; these field names
                    // end in D where the first block's end in DP.
                    case "JJTDXLD":
                        entity.ExtrasJTDLaborDllrsPd = (System.Double)value;
                        break;
                    case "JJTDXMD":
                        entity.ExtrasJTDMatDllrsPaid = (System.Double)value;
                        break;
                    case "JJTDXSD":
                        entity.ExtrasJTDSubDllrsPaid = (System.Double)value;
                        break;
                    case "JJTDXED":
                        entity.ExtrsJTDEqpmntDllrsPd = (System.Double)value;
                        break;
                    case "JJTDXBD":
                        entity.ExtrasJTDOvrhdDllrsPd = (System.Double)value;
                        break;
                    case "JJTDXOD":
                        entity.ExtrasJTDOtherDllrsPd = (System.Double)value;
                        break;
                    // JXEFA1 to JXEFA3 write MscExtraAmt1 to MscExtraAmt3, the mirrors of
                    // MscJobAmt1 to MscJobAmt3.
                    case "JXEFA1":
                        entity.MscExtraAmt1 = (System.Double)value;
                        break;
                    case "JXEFA2":
                        entity.MscExtraAmt2 = (System.Double)value;
                        break;
                    case "JXEFA3":
                        entity.MscExtraAmt3 = (System.Double)value;
                        break;
                    // JXPFA1 to JXPFA6 mirror JPFAM1 to JPFAM6 and write the Extras versions of
                    // the same properties.
                    case "JXPFA1":
                        entity.ExtrasStoredMaterial = (System.Double)value;
                        break;
                    case "JXPFA2":
                        entity.ExtrasCostAtComp = (System.Double)value;
                        break;
                    case "JXPFA3":
                        entity.ExtrasCostToComp = (System.Double)value;
                        break;
                    case "JXPFA4":
                        entity.ExtrasLabHrsToComp = (System.Double)value;
                        break;
                    case "JXPFA5":
                        entity.ExtrasMscCCAmt5 = (System.Double)value;
                        break;
                    case "JXPFA6":
                        entity.ExtrasMscCCAmt6 = (System.Double)value;
                        break;
                    case "JXCFA1":
                        entity.ExtrasMscCatAmt1 = (System.Double)value;
                        break;
                    case "JXCFA2":
                        entity.ExtrasMscCatAmt2 = (System.Double)value;
                        break;
                    case "JXCFA3":
                        entity.ExtrasMscCatAmt3 = (System.Double)value;
                        break;
                    case "JXCFA4":
                        entity.ExtrasMscCatAmt4 = (System.Double)value;
                        break;
                    // The ExtrasCustomTotl properties mirror CustomTotal1Total to
                    // CustomTotal6Total; there is no mirrored case for LastCustomTotalUpdate.
                    case "JFRMTX1":
                        entity.ExtrasCustomTotl1Totl = (System.Double)value;
                        break;
                    case "JFRMTX2":
                        entity.ExtrasCustomTotl2Totl = (System.Double)value;
                        break;
                    case "JFRMTX3":
                        entity.ExtrasCustomTotl3Totl = (System.Double)value;
                        break;
                    case "JFRMTX4":
                        entity.ExtrasCustomTotl4Totl = (System.Double)value;
                        break;
                    case "JFRMTX5":
                        entity.ExtrasCustomTotl5Totl = (System.Double)value;
                        break;
                    case "JFRMTX6":
                        entity.ExtrasCustomTotl6Totl = (System.Double)value;
                        break;
                    // OperatorStamp is a plain string copy; null is kept and DBNull throws.
                    case "JOSTAMP":
                        entity.OperatorStamp = (string)value;
                        break;
                    // Replaces only the date part of DateTimeStamp. Year, month and day come from
                    // the incoming DateTime; hour, minute and second come from the stamp the
                    // entity already holds. For example, with a stored stamp at 14:05:09 on day A
                    // and an incoming value at 00:00:00 on day B, the result is day B at 14:05:09.
                    // Milliseconds are dropped because the six-argument constructor sets them to
                    // zero, and the result's Kind is Unspecified.
                    case "JDSTAMP":
                        // An unbox to non-nullable DateTime with no DBNull check, so DBNull here
                        // throws InvalidCastException and a C# null throws NullReferenceException.
                        System.DateTime aDSTAMP = (System.DateTime)value;
                        // Reading entity.DateTimeStamp inside the constructor is what keeps the
                        // other half. The order of JDSTAMP and JTSTAMP writes does not change the
                        // final stamp, because each case keeps exactly the part the other one
                        // sets.
                        entity.DateTimeStamp = new DateTime(
                            aDSTAMP.Year, aDSTAMP.Month, aDSTAMP.Day,
                            entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    // Mirror of JDSTAMP: it keeps the stored year, month and day and takes hour,
                    // minute and second from the incoming value, ignoring that value's date. If
                    // the stored stamp is day A at 00:00:00 and the incoming value is 09:30:45 on
                    // any day, the stamp becomes day A at 09:30:45.
                    case "JTSTAMP":
                        // A boxed TimeSpan fails this unbox with InvalidCastException; the time
                        // has to arrive as a boxed DateTime, whose date part is then discarded.
                        System.DateTime aTSTAMP = (System.DateTime)value;
                        entity.DateTimeStamp = new DateTime(
                            entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day,
                            aTSTAMP.Hour, aTSTAMP.Minute, aTSTAMP.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one property of a JobAllFields entity as an object, chosen by fieldName; it is the
        /// read side of SetField. Value-type properties come back boxed, so a caller that unboxes
        /// must use the property's own type. Null is returned when dataObject is null or not a
        /// JobAllFields, when fieldName matches no case, or when the property holds null, and the
        /// caller cannot tell these apart. This method itself never produces DBNull.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            // Same as-cast as in SetField: a wrong or null object skips the switch instead of
            // throwing.
            JobAllFields entity = dataObject as JobAllFields;
            // value only changes when a case matches, which is why an unknown name returns null
            // instead of throwing.
            object value = null;
            if (entity != null)
            {
                // Like SetField, this switch compares names exactly and case-sensitively and has
                // no default case.
                switch (fieldName)
                {
                    // JOB reads back the Job property, the same field GetKeyFields names for key
                    // 0.
                    case "JOB":
                        value = entity.Job;
                        break;
                    case "JDESC":
                        value = entity.Description;
                        break;
                    case "JADDR1":
                        value = entity.Address1;
                        break;
                    case "JADDR2":
                        value = entity.Address2;
                        break;
                    case "JCITY":
                        value = entity.City;
                        break;
                    case "JSTATE":
                        value = entity.State;
                        break;
                    case "JZIP":
                        value = entity.ZIPCode;
                        break;
                    case "JTYPE":
                        value = entity.Type;
                        break;
                    // The result is boxed as Size's declared type. SetField unboxes JSIZE as
                    // UInt32, so passing this object straight back through SetField works only
                    // when those two types agree.
                    case "JSIZE":
                        value = entity.Size;
                        break;
                    case "JUDESC":
                        value = entity.UnitDescription;
                        break;
                    case "JSECID":
                        value = entity.SecurityID;
                        break;
                    case "JSPHN":
                        value = entity.SitePhoneNumber;
                        break;
                    case "JFPHN":
                        value = entity.FaxPhoneNumber;
                        break;
                    case "JPHN":
                        value = entity.MiscPhoneNumber;
                        break;
                    case "JPRJMGR":
                        value = entity.ProjectManager;
                        break;
                    case "JTITL1":
                        value = entity.MiscTitle1;
                        break;
                    case "JTITL2":
                        value = entity.MiscTitle2;
                        break;
                    case "JTITL3":
                        value = entity.MiscTitle3;
                        break;
                    case "JTITL4":
                        value = entity.MiscTitle4;
                        break;
                    case "JPMEML":
                        value = entity.ProjectManagerEmail;
                        break;
                    case "JSPEML":
                        value = entity.SuperintendentEmail;
                        break;
                    case "JORDER1":
                        value = entity.ProjMgrSort;
                        break;
                    case "JORDER2":
                        value = entity.UserDefKey2;
                        break;
                    // Int16 codes come back boxed as their properties' declared types. SetField
                    // unboxes JSTATUS as Int16, so a read-then-write round trip works when Status
                    // is declared as Int16, and a caller unboxing the result must use that type.
                    case "JSTATUS":
                        value = entity.Status;
                        break;
                    case "JCOMETH":
                        value = entity.UsePJChangeManagement;
                        break;
                    case "JEXTRAS":
                        value = entity.Extras;
                        break;
                    // For the nullable date fields an empty property boxes to null, not DBNull.
                    // Writing this result straight back through SetField reaches value.GetType()
                    // on null and throws. A round trip through the two methods needs null turned
                    // into DBNull.Value in between.
                    case "JESTSD":
                        value = entity.EstimatedStartDate;
                        break;
                    case "JESTCD":
                        value = entity.EstimatedCompDate;
                        break;
                    case "JREVSD":
                        value = entity.RevisedStartDate;
                        break;
                    case "JREVCD":
                        value = entity.RevisedCompDate;
                        break;
                    case "JACTSD":
                        value = entity.ActualStartDate;
                        break;
                    case "JACTCD":
                        value = entity.ActualCompleteDate;
                        break;
                    case "JLCUPD":
                        value = entity.LastCostUpdate;
                        break;
                    // Each checklist flag comes back as a boxed bool, read from its own numbered
                    // property.
                    case "JCLST1":
                        value = entity.Checklist1;
                        break;
                    case "JCLST2":
                        value = entity.Checklist2;
                        break;
                    case "JCLST3":
                        value = entity.Checklist3;
                        break;
                    case "JCLST4":
                        value = entity.Checklist4;
                        break;
                    case "JCLST5":
                        value = entity.Checklist5;
                        break;
                    case "JCLST6":
                        value = entity.Checklist6;
                        break;
                    case "JCLST7":
                        value = entity.Checklist7;
                        break;
                    case "JCLST8":
                        value = entity.Checklist8;
                        break;
                    case "JCLST9":
                        value = entity.Checklist9;
                        break;
                    case "JCLST10":
                        value = entity.Checklist10;
                        break;
                    case "JCLST11":
                        value = entity.Checklist11;
                        break;
                    case "JCLST12":
                        value = entity.Checklist12;
                        break;
                    case "JARCUST":
                        value = entity.ARCustomer;
                        break;
                    case "JARTGRP":
                        value = entity.JobTaxGroup;
                        break;
                    // BillingMethod and BillingLevel come back as the stored codes; GetField adds
                    // no mapping of codes to text.
                    case "JBMETH":
                        value = entity.BillingMethod;
                        break;
                    case "JBLEVEL":
                        value = entity.BillingLevel;
                        break;
                    // Reads RevenueAccountJREVACT; the JREVACC case further down reads the
                    // separate RevenueAccountJREVACC.
                    case "JREVACT":
                        value = entity.RevenueAccountJREVACT;
                        break;
                    case "JRTNPCT":
                        value = entity.RetainagePercentJRTNPCT;
                        break;
                    case "JEXFC":
                        value = entity.ExemptfromFinanceCharg;
                        break;
                    case "JFCTYPE":
                        value = entity.FinanceChargeType;
                        break;
                    case "JFCPCNT":
                        value = entity.FinanceChargePercentage;
                        break;
                    case "JFCFLAT":
                        value = entity.FinanceChargeFlatRate;
                        break;
                    case "JSCOPE":
                        value = entity.ScopeofWork;
                        break;
                    case "JCERT":
                        value = entity.DailyEntryControl;
                        break;
                    case "JWCGRP":
                        value = entity.WorkersCompGroup;
                        break;
                    case "JPRBANK":
                        value = entity.PRBankAccount;
                        break;
                    case "JBURPCT":
                        value = entity.BurdenPercent;
                        break;
                    case "JWRKST":
                        value = entity.WorkState;
                        break;
                    case "JWRKCTY":
                        value = entity.WorkLocal;
                        break;
                    case "JERCODE":
                        value = entity.DefaultRevenueCode;
                        break;
                    case "JHOLD":
                        value = entity.OnHold;
                        break;
                    case "JAUTH":
                        value = entity.ApprovalID;
                        break;
                    case "JAPBANK":
                        value = entity.APBankAccount;
                        break;
                    case "JLTXGRP":
                        value = entity.LaborTaxGroup;
                        break;
                    case "JMTXGRP":
                        value = entity.MaterialTaxGroup;
                        break;
                    case "JSTXGRP":
                        value = entity.SubcontractTaxGroup;
                        break;
                    case "JETXGRP":
                        value = entity.EquipmentTaxGroup;
                        break;
                    case "JBTXGRP":
                        value = entity.OverheadTaxGroup;
                        break;
                    case "JOTXGRP":
                        value = entity.OtherTaxGroup;
                        break;
                    case "JCAGRP":
                        value = entity.CostAccountGroup;
                        break;
                    case "JPREFIX":
                        value = entity.CostAccountPrefix;
                        break;
                    case "JCSTACC":
                        value = entity.CostAccount;
                        break;
                    case "JCOSACC":
                        value = entity.CostofSalesAccount;
                        break;
                    case "JREVACC":
                        value = entity.RevenueAccountJREVACC;
                        break;
                    case "JRVRMTH":
                        value = entity.RevenueRecogMethod;
                        break;
                    // The runs from JCPSLW to JCREMA return their flags and amounts one property
                    // at a time; reading one neither checks nor combines it with the others.
                    case "JCPSLW":
                        value = entity.ProduceSubcntrctrLnWvr;
                        break;
                    case "JCUSCLA":
                        value = entity.UseSbcntrctrCommLWAmn;
                        break;
                    case "JCMLSCA":
                        value = entity.MinSbcntrctrCommLWAmn;
                        break;
                    case "JCMLWSA":
                        value = entity.MinSubcontractorLWAmnt;
                        break;
                    case "JCRSCR":
                        value = entity.ReqSubcntrctrCrtfdRpts;
                        break;
                    case "JCRSMA":
                        value = entity.ReqSbcntrctrMstrApprvl;
                        break;
                    case "JCPPLW":
                        value = entity.ProduceSupplierLienWvr;
                        break;
                    case "JCUPCLA":
                        value = entity.UseSupplrCommtmnLWAmn;
                        break;
                    case "JCMLPCA":
                        value = entity.MinSupplrCommtmnLWAmn;
                        break;
                    case "JCMLWPA":
                        value = entity.MinSupplierLWAmount;
                        break;
                    case "JCRPCR":
                        value = entity.ReqSupplierCertifdRpts;
                        break;
                    case "JCRPMA":
                        value = entity.ReqSupplierMastrApprvl;
                        break;
                    case "JCPOLW":
                        value = entity.ProduceOtherLienWaiver;
                        break;
                    case "JCUOCLA":
                        value = entity.UseOthrCommtmntLWAmnt;
                        break;
                    case "JCMLOCA":
                        value = entity.MinOthrCommtmntLWAmnt;
                        break;
                    case "JCMLWOA":
                        value = entity.MinOtherLWAmount;
                        break;
                    case "JCROCR":
                        value = entity.ReqOtherCertifiedRpts;
                        break;
                    case "JCROMA":
                        value = entity.ReqOtherMasterApproval;
                        break;
                    case "JCPELW":
                        value = entity.ProduceEqpSupplrLnWvr;
                        break;
                    case "JCUECLA":
                        value = entity.UseEqpSupplrComLWAmn;
                        break;
                    case "JCMLECA":
                        value = entity.MinEqpSupplrComLWAmn;
                        break;
                    case "JCMLWEA":
                        value = entity.MinEquipSupplrLWAmunt;
                        break;
                    case "JCRECR":
                        value = entity.ReqEqpSupplrCrtfdRpts;
                        break;
                    case "JCREMA":
                        value = entity.ReqEqpSupplrMstrApprv;
                        break;
                    // LastDayofMonth comes back boxed as its declared type; SetField requires a
                    // boxed Byte for the same field.
                    case "JCLDOM":
                        value = entity.LastDayofMonth;
                        break;
                    case "JCLWCTD":
                        value = entity.LWConditionalThruDate;
                        break;
                    case "JCLWUTD":
                        value = entity.LWUncondThruDate;
                        break;
                    case "JCJUR":
                        value = entity.Jurisdiction;
                        break;
                    case "JCDWEND":
                        value = entity.CertRptWeekEndingDay;
                        break;
                    case "JCMCTOL":
                        value = entity.MasterCmplncTolerance;
                        break;
                    // Customer and Billto strings come back exactly as stored, including null when
                    // SetField was given null.
                    case "JCUST":
                        value = entity.Customer;
                        break;
                    case "JCNAME":
                        value = entity.CustomerName;
                        break;
                    case "JCADDR1":
                        value = entity.CustomerAddress1;
                        break;
                    case "JCADDR2":
                        value = entity.CustomerAddress2;
                        break;
                    case "JCCITY":
                        value = entity.CustomerCity;
                        break;
                    case "JCSTATE":
                        value = entity.CustomerState;
                        break;
                    case "JCZIP":
                        value = entity.CustomerZIPCode;
                        break;
                    case "JCCONT1":
                        value = entity.CustomerContact1;
                        break;
                    case "JCPHN1":
                        value = entity.CustomerPhone1;
                        break;
                    case "JCFAX":
                        value = entity.CustomerFaxNumber;
                        break;
                    case "JBADDR1":
                        value = entity.BilltoAddress1;
                        break;
                    case "JBADDR2":
                        value = entity.BilltoAddress2;
                        break;
                    case "JBCITY":
                        value = entity.Billtocity;
                        break;
                    case "JBSTATE":
                        value = entity.Billtostate;
                        break;
                    case "JBZIP":
                        value = entity.BilltoZIPCode;
                        break;
                    case "JCCONT2":
                        value = entity.CustomerContact2;
                        break;
                    case "JCPHN2":
                        value = entity.CustomerPhone2;
                        break;
                    case "JOWNCNT":
                        value = entity.OwnerContractID;
                        break;
                    // ContractDate returns null, never DBNull, when it holds no date; see the
                    // JESTSD case for the round trip rule.
                    case "JCDATE":
                        value = entity.ContractDate;
                        break;
                    case "JRETPCT":
                        value = entity.RetainagePercentJRETPCT;
                        break;
                    case "JCTYPE":
                        value = entity.ContractType;
                        break;
                    case "JCNT":
                        value = entity.Contract;
                        break;
                    case "JCNI":
                        value = entity.Item;
                        break;
                    case "JOCNT":
                        value = entity.OriginalContractAmount;
                        break;
                    case "JPCNTC":
                        value = entity.PotentialContractChangs;
                        break;
                    case "JPCNTC2":
                        value = entity.SubmittedContractChangs;
                        break;
                    case "JPCNTC3":
                        value = entity.VerbalOkayContrctChngs;
                        break;
                    case "JACNTC":
                        value = entity.JTDAprvdContractChgs;
                        break;
                    // RevisedContractAmount is returned as stored; GetField computes nothing, so
                    // no read here reflects a recalculation.
                    case "JRVCNT":
                        value = entity.RevisedContractAmount;
                        break;
                    case "JYTDACN":
                        value = entity.YTDAprvdContractChgs;
                        break;
                    case "JQTDACN":
                        value = entity.QTDAprvdContractChgs;
                        break;
                    case "JMTDACN":
                        value = entity.MTDAprvdContractChgs;
                        break;
                    case "JLMACN":
                        value = entity.LMAprvdContractChgs;
                        break;
                    case "JNMACN":
                        value = entity.NMAprvdContractChgs;
                        break;
                    case "JJTDWB":
                        value = entity.JTDWorkBilled;
                        break;
                    case "JYTDWB":
                        value = entity.YTDWorkBilled;
                        break;
                    case "JQTDWB":
                        value = entity.QTDWorkBilled;
                        break;
                    case "JMTDWB":
                        value = entity.MTDWorkBilled;
                        break;
                    case "JLMWB":
                        value = entity.LMWorkBilled;
                        break;
                    case "JNMWB":
                        value = entity.NMWorkBilled;
                        break;
                    case "JJTDRH":
                        value = entity.JTDRetainageHeld;
                        break;
                    case "JYTDRH":
                        value = entity.YTDRetainageHeld;
                        break;
                    case "JQTDRH":
                        value = entity.QTDRetainageHeld;
                        break;
                    case "JMTDRH":
                        value = entity.MTDRetainageHeld;
                        break;
                    case "JLMRH":
                        value = entity.LMRetainageHeld;
                        break;
                    case "JNMRH":
                        value = entity.NMRetainageHeld;
                        break;
                    case "JJTDPY":
                        value = entity.JTDPayments;
                        break;
                    case "JYTDPY":
                        value = entity.YTDPayments;
                        break;
                    case "JQTDPY":
                        value = entity.QTDPayments;
                        break;
                    case "JMTDPY":
                        value = entity.MTDPayments;
                        break;
                    case "JLMPY":
                        value = entity.LMPayments;
                        break;
                    case "JNMPY":
                        value = entity.NMPayments;
                        break;
                    case "JJTDADJ":
                        value = entity.JTDAdjustment;
                        break;
                    case "JYTDADJ":
                        value = entity.YTDAdjustment;
                        break;
                    case "JQTDADJ":
                        value = entity.QTDAdjustment;
                        break;
                    case "JMTDADJ":
                        value = entity.MTDAdjustment;
                        break;
                    case "JLMADJ":
                        value = entity.LMAdjustment;
                        break;
                    case "JNMADJ":
                        value = entity.NMAdjustment;
                        break;
                    // ReceivableBalance is read for JBLBAL, matching what the JBLBAL case in
                    // SetField writes.
                    case "JBLBAL":
                        value = entity.ReceivableBalance;
                        break;
                    case "JLSTDRR":
                        value = entity.LastDraw;
                        break;
                    case "JOESTFN":
                        value = entity.OrigEstimateFinalized;
                        break;
                    case "JOEST":
                        value = entity.OriginalEstimate;
                        break;
                    case "JPESTC":
                        value = entity.PendingEstimateChanges;
                        break;
                    case "JAESTC":
                        value = entity.JTDAprvdEstimateChgs;
                        break;
                    case "JTEST":
                        value = entity.TotalEstimate;
                        break;
                    case "JYTDAES":
                        value = entity.YTDAprvdEstimateChgs;
                        break;
                    case "JQTDAES":
                        value = entity.QTDAprvdEstimateChgs;
                        break;
                    case "JMTDAES":
                        value = entity.MTDAprvdEstimateChgs;
                        break;
                    case "JLMAES":
                        value = entity.LMAprvdEstimateChgs;
                        break;
                    case "JNMAES":
                        value = entity.NMAprvdEstimateChgs;
                        break;
                    case "JOCOM":
                        value = entity.OriginalCommitment;
                        break;
                    case "JPCOMC":
                        value = entity.PendingCommitmentChangs;
                        break;
                    case "JACOMC":
                        value = entity.ApprovedCommitmentChngs;
                        break;
                    case "JRVCOM":
                        value = entity.RevisedCommitment;
                        break;
                    case "JCOMI":
                        value = entity.CommitmentInvoiced;
                        break;
                    case "JJTDC":
                        value = entity.JTDCost;
                        break;
                    case "JYTDC":
                        value = entity.YTDCost;
                        break;
                    case "JQTDC":
                        value = entity.QTDCost;
                        break;
                    case "JMTDC":
                        value = entity.MTDCost;
                        break;
                    case "JLMC":
                        value = entity.LMCost;
                        break;
                    case "JNMC":
                        value = entity.NMCost;
                        break;
                    // JPTDC reads WTDCost and JLPC reads LWCost, the same prefix mapping SetField
                    // uses.
                    case "JPTDC":
                        value = entity.WTDCost;
                        break;
                    case "JLPC":
                        value = entity.LWCost;
                        break;
                    case "JJTDCT":
                        value = entity.TaxonJTDCost;
                        break;
                    case "JYTDCT":
                        value = entity.TaxonYTDCost;
                        break;
                    case "JQTDCT":
                        value = entity.TaxonQTDCost;
                        break;
                    case "JMTDCT":
                        value = entity.TaxonMTDCost;
                        break;
                    case "JLMCT":
                        value = entity.TaxonLMCost;
                        break;
                    case "JNMCT":
                        value = entity.TaxonNMCost;
                        break;
                    case "JPTDCT":
                        value = entity.TaxonWTDCost;
                        break;
                    case "JLPCT":
                        value = entity.TaxonLWCost;
                        break;
                    case "JJTDDP":
                        value = entity.JTDDollarsPaid;
                        break;
                    case "JYTDDP":
                        value = entity.YTDDollarsPaid;
                        break;
                    case "JQTDDP":
                        value = entity.QTDDollarsPaid;
                        break;
                    case "JMTDDP":
                        value = entity.MTDDollarsPaid;
                        break;
                    case "JLMDP":
                        value = entity.LMDollarsPaid;
                        break;
                    case "JNMDP":
                        value = entity.NMDollarsPaid;
                        break;
                    case "JPTDDP":
                        value = entity.WTDDollarsPaid;
                        break;
                    case "JLPDP":
                        value = entity.LWDollarsPaid;
                        break;
                    case "JJTDDPT":
                        value = entity.TaxonJTDDollarsPaid;
                        break;
                    case "JYTDDPT":
                        value = entity.TaxonYTDDollarsPaid;
                        break;
                    case "JQTDDPT":
                        value = entity.TaxonQTDDollarsPaid;
                        break;
                    case "JMTDDPT":
                        value = entity.TaxonMTDDollarsPaid;
                        break;
                    case "JLMDPT":
                        value = entity.TaxonLMDollarsPaid;
                        break;
                    case "JNMDPT":
                        value = entity.TaxonNMDollarsPaid;
                        break;
                    case "JPTDDPT":
                        value = entity.TaxonWTDDollarsPd;
                        break;
                    case "JLPDPT":
                        value = entity.TaxonLWDollarsPaid;
                        break;
                    // TotalTaxAmount is returned as stored, so it is only as current as the last
                    // write to that property.
                    case "JTXAMT":
                        value = entity.TotalTaxAmount;
                        break;
                    case "JTLEST":
                        value = entity.TotalLaborEstimate;
                        break;
                    case "JLUEST":
                        value = entity.TotalLaborUnitsEst;
                        break;
                    case "JTMEST":
                        value = entity.TotalMaterialEstimate;
                        break;
                    case "JTSEST":
                        value = entity.TotalSubcontractEst;
                        break;
                    case "JTEEST":
                        value = entity.TotalEquipmentEstimate;
                        break;
                    case "JEUEST":
                        value = entity.TotalEquipmentUnitsEst;
                        break;
                    case "JTBEST":
                        value = entity.TotalOverheadEstimate;
                        break;
                    case "JTOEST":
                        value = entity.TotalOtherEstimate;
                        break;
                    case "JTLCOM":
                        value = entity.TotalLaborCommitment;
                        break;
                    case "JTMCOM":
                        value = entity.TotalMaterialCommitment;
                        break;
                    case "JTSCOM":
                        value = entity.TotalSubCommitment;
                        break;
                    case "JTECOM":
                        value = entity.TotalEquipmentCommitmnt;
                        break;
                    case "JTBCOM":
                        value = entity.TotalOverheadCommitment;
                        break;
                    case "JTOCOM":
                        value = entity.TotalOtherCommitment;
                        break;
                    case "JCOMIL":
                        value = entity.CommitmentInvoicdLabr;
                        break;
                    case "JCOMIM":
                        value = entity.CommitmentInvcedMatrl;
                        break;
                    case "JCOMIS":
                        value = entity.CommitmentInvoicedSub;
                        break;
                    case "JCOMIE":
                        value = entity.CommitmentInvcdEqpmnt;
                        break;
                    case "JCOMIB":
                        value = entity.CommitmentInvcedOvrhd;
                        break;
                    case "JCOMIO":
                        value = entity.CommitmentInvoicdOthr;
                        break;
                    case "JJTDLC":
                        value = entity.JTDLaborCost;
                        break;
                    case "JJTDLU":
                        value = entity.JTDLaborUnits;
                        break;
                    case "JJTDMC":
                        value = entity.JTDMaterialCost;
                        break;
                    case "JJTDSC":
                        value = entity.JTDSubcontractCost;
                        break;
                    case "JJTDEC":
                        value = entity.JTDEquipmentCost;
                        break;
                    case "JJTDEU":
                        value = entity.JTDEquipmentUnits;
                        break;
                    case "JJTDBC":
                        value = entity.JTDOverheadCost;
                        break;
                    case "JJTDOC":
                        value = entity.JTDOtherCost;
                        break;
                    case "JMTDLC":
                        value = entity.MTDLaborCost;
                        break;
                    case "JMTDLU":
                        value = entity.MTDLaborUnits;
                        break;
                    case "JMTDMC":
                        value = entity.MTDMaterialCost;
                        break;
                    case "JMTDSC":
                        value = entity.MTDSubcontractCost;
                        break;
                    case "JMTDEC":
                        value = entity.MTDEquipmentCost;
                        break;
                    case "JMTDEU":
                        value = entity.MTDEquipmentUnits;
                        break;
                    case "JMTDBC":
                        value = entity.MTDOverheadCost;
                        break;
                    case "JMTDOC":
                        value = entity.MTDOtherCost;
                        break;
                    case "JLMLC":
                        value = entity.LMLaborCost;
                        break;
                    case "JLMLU":
                        value = entity.LMLaborUnits;
                        break;
                    case "JLMMC":
                        value = entity.LMMaterialCost;
                        break;
                    case "JLMSC":
                        value = entity.LMSubcontractCost;
                        break;
                    case "JLMEC":
                        value = entity.LMEquipmentCost;
                        break;
                    case "JLMEU":
                        value = entity.LMEquipmentUnits;
                        break;
                    case "JLMBC":
                        value = entity.LMOverheadCost;
                        break;
                    case "JLMOC":
                        value = entity.LMOtherCost;
                        break;
                    case "JNMLC":
                        value = entity.NMLaborCost;
                        break;
                    case "JNMLU":
                        value = entity.NMLaborUnits;
                        break;
                    case "JNMMC":
                        value = entity.NMMaterialCost;
                        break;
                    case "JNMSC":
                        value = entity.NMSubcontractCost;
                        break;
                    case "JNMEC":
                        value = entity.NMEquipmentCost;
                        break;
                    case "JNMEU":
                        value = entity.NMEquipmentUnits;
                        break;
                    case "JNMBC":
                        value = entity.NMOverheadCost;
                        break;
                    case "JNMOC":
                        value = entity.NMOtherCost;
                        break;
                    case "JPTDLC":
                        value = entity.WTDLaborCost;
                        break;
                    case "JPTDLU":
                        value = entity.WTDLaborUnits;
                        break;
                    case "JPTDEC":
                        value = entity.WTDEquipmentCost;
                        break;
                    case "JPTDEU":
                        value = entity.WTDEquipmentUnits;
                        break;
                    case "JJTDLDP":
                        value = entity.JTDLaborDollarsPaid;
                        break;
                    case "JJTDMDP":
                        value = entity.JTDMaterialDollarsPaid;
                        break;
                    case "JJTDSDP":
                        value = entity.JTDSubDollarsPaid;
                        break;
                    case "JJTDEDP":
                        value = entity.JTDEquipmentDollarsPd;
                        break;
                    case "JJTDBDP":
                        value = entity.JTDOverheadDollarsPaid;
                        break;
                    case "JJTDODP":
                        value = entity.JTDOtherDollarsPaid;
                        break;
                    // DateofLastReport comes back as null when empty, like the other nullable
                    // dates.
                    case "JLRDATE":
                        value = entity.DateofLastReport;
                        break;
                    case "JPCTCP":
                        value = entity.PercentComplete;
                        break;
                    case "JJFAM1":
                        value = entity.MscJobAmt1;
                        break;
                    case "JJFAM2":
                        value = entity.MscJobAmt2;
                        break;
                    case "JJFAM3":
                        value = entity.MscJobAmt3;
                        break;
                    case "JPFAM1":
                        value = entity.StoredMaterial;
                        break;
                    case "JPFAM2":
                        value = entity.CostAtComp;
                        break;
                    case "JPFAM3":
                        value = entity.CostToComp;
                        break;
                    case "JPFAM4":
                        value = entity.LabHrsToComp;
                        break;
                    case "JPFAM5":
                        value = entity.MscCCAmt5;
                        break;
                    case "JPFAM6":
                        value = entity.MscCCAmt6;
                        break;
                    case "JCFAM1":
                        value = entity.MscCatAmt1;
                        break;
                    case "JCFAM2":
                        value = entity.MscCatAmt2;
                        break;
                    case "JCFAM3":
                        value = entity.MscCatAmt3;
                        break;
                    case "JCFAM4":
                        value = entity.MscCatAmt4;
                        break;
                    case "JFRMT1":
                        value = entity.CustomTotal1Total;
                        break;
                    case "JFRMT2":
                        value = entity.CustomTotal2Total;
                        break;
                    case "JFRMT3":
                        value = entity.CustomTotal3Total;
                        break;
                    case "JFRMT4":
                        value = entity.CustomTotal4Total;
                        break;
                    case "JFRMT5":
                        value = entity.CustomTotal5Total;
                        break;
                    case "JFRMT6":
                        value = entity.CustomTotal6Total;
                        break;
                    // LastCustomTotalUpdate, the last nullable date, also comes back as null
                    // rather than DBNull when empty.
                    case "JFRMDTE":
                        value = entity.LastCustomTotalUpdate;
                        break;
                    // Start of the mirrored block on the read side; every case from here to
                    // JFRMTX6 returns a double property in the same order that SetField writes
                    // them.
                    case "JXOCNT":
                        value = entity.ExtrasOrigContractAmnt;
                        break;
                    case "JXPCNTC":
                        value = entity.ExtrsPotntlCntrctChngs;
                        break;
                    case "JXPCNT2":
                        value = entity.ExtrsSbmttdCntrctChngs;
                        break;
                    case "JXPCNT3":
                        value = entity.ExtrsVrblOkyCntrctChn;
                        break;
                    case "JXACNTC":
                        value = entity.ExtrsJTDAprvdCntrcChg;
                        break;
                    case "JXRVCNT":
                        value = entity.ExtrasRevisedCntrctAmt;
                        break;
                    case "JXYTDAC":
                        value = entity.ExtrsYTDAprvdCntrcChg;
                        break;
                    case "JXQTDAC":
                        value = entity.ExtrsQTDAprvdCntrcChg;
                        break;
                    case "JXMTDAC":
                        value = entity.ExtrsMTDAprvdCntrcChg;
                        break;
                    case "JXLMAC":
                        value = entity.ExtrsLMAprvdCntrcChgs;
                        break;
                    case "JXNMAC":
                        value = entity.ExtrsNMAprvdCntrcChgs;
                        break;
                    case "JXJTDWB":
                        value = entity.ExtrasJTDWorkBilled;
                        break;
                    case "JXYTDWB":
                        value = entity.ExtrasYTDWorkBilled;
                        break;
                    case "JXQTDWB":
                        value = entity.ExtrasQTDWorkBilled;
                        break;
                    case "JXMTDWB":
                        value = entity.ExtrasMTDWorkBilled;
                        break;
                    case "JXLMWB":
                        value = entity.ExtrasLMWorkBilled;
                        break;
                    case "JXNMWB":
                        value = entity.ExtrasNMWorkBilled;
                        break;
                    case "JXJTDRH":
                        value = entity.ExtrasJTDRetainageHeld;
                        break;
                    case "JXYTDRH":
                        value = entity.ExtrasYTDRetainageHeld;
                        break;
                    case "JXQTDRH":
                        value = entity.ExtrasQTDRetainageHeld;
                        break;
                    case "JXMTDRH":
                        value = entity.ExtrasMTDRetainageHeld;
                        break;
                    case "JXLMRH":
                        value = entity.ExtrasLMRetainageHeld;
                        break;
                    case "JXNMRH":
                        value = entity.ExtrasNMRetainageHeld;
                        break;
                    case "JXJTDPY":
                        value = entity.ExtrasJTDPayments;
                        break;
                    case "JXYTDPY":
                        value = entity.ExtrasYTDPayments;
                        break;
                    case "JXQTDPY":
                        value = entity.ExtrasQTDPayments;
                        break;
                    case "JXMTDPY":
                        value = entity.ExtrasMTDPayments;
                        break;
                    case "JXLMPY":
                        value = entity.ExtrasLMPayments;
                        break;
                    case "JXNMPY":
                        value = entity.ExtrasNMPayments;
                        break;
                    case "JXJTDAD":
                        value = entity.ExtrasJTDAdjustment;
                        break;
                    case "JXYTDAD":
                        value = entity.ExtrasYTDAdjustment;
                        break;
                    case "JXQTDAD":
                        value = entity.ExtrasQTDAdjustment;
                        break;
                    case "JXMTDAD":
                        value = entity.ExtrasMTDAdjustment;
                        break;
                    case "JXLMAD":
                        value = entity.ExtrasLMAdjustment;
                        break;
                    case "JXNMAD":
                        value = entity.ExtrasNMAdjustment;
                        break;
                    case "JXBLBAL":
                        value = entity.ExtrasBillingBalance;
                        break;
                    case "JOXEST":
                        value = entity.ExtrasOriginalEstimate;
                        break;
                    case "JPXEST":
                        value = entity.ExtrasPndngEstimatChgs;
                        break;
                    case "JAXEST":
                        value = entity.ExtrasJTDAprvdEstChgs;
                        break;
                    case "JTXEST":
                        value = entity.ExtrasTotalEstimate;
                        break;
                    case "JAXYTDE":
                        value = entity.ExtrasYTDAprvdEstChgs;
                        break;
                    case "JAXQTDE":
                        value = entity.ExtrasQTDAprvdEstChgs;
                        break;
                    case "JAXMTDE":
                        value = entity.ExtrasMTDAprvdEstChgs;
                        break;
                    case "JAXLME":
                        value = entity.ExtrasLMAprvdEstChgs;
                        break;
                    case "JAXNME":
                        value = entity.ExtrasNMAprvdEstChgs;
                        break;
                    case "JOXCOM":
                        value = entity.ExtraOriginalCommitment;
                        break;
                    case "JPXCOM":
                        value = entity.ExtrPndngCommtmntChngs;
                        break;
                    case "JAXCOM":
                        value = entity.ExtrApprvdCommtmntChng;
                        break;
                    case "JRVXCOM":
                        value = entity.ExtraRevisedCommitment;
                        break;
                    case "JCOMXI":
                        value = entity.ExtraCommitmentInvoiced;
                        break;
                    // Mirrored cost family; the Extras WTD and LW properties are reached through
                    // JPTDXC and JLPXC, as in the first block.
                    case "JJTDXC":
                        value = entity.ExtrasJTDCost;
                        break;
                    case "JYTDXC":
                        value = entity.ExtrasYTDCost;
                        break;
                    case "JQTDXC":
                        value = entity.ExtrasQTDCost;
                        break;
                    case "JMTDXC":
                        value = entity.ExtrasMTDCst;
                        break;
                    case "JLMXC":
                        value = entity.ExtrasLMCost;
                        break;
                    case "JNMXC":
                        value = entity.ExtrasNMCost;
                        break;
                    case "JPTDXC":
                        value = entity.ExtrasWTDCost;
                        break;
                    case "JLPXC":
                        value = entity.ExtrasLWCost;
                        break;
                    case "JJTDXCT":
                        value = entity.TaxonExtrasJTDCost;
                        break;
                    case "JYTDXCT":
                        value = entity.TaxonExtrasYTDCost;
                        break;
                    case "JQTDXCT":
                        value = entity.TaxonExtrasQTDCost;
                        break;
                    case "JMTDXCT":
                        value = entity.TaxonExtrasMTDCst;
                        break;
                    case "JLMXCT":
                        value = entity.TaxonExtrasLMCost;
                        break;
                    case "JNMXCT":
                        value = entity.TaxonExtrasNMCost;
                        break;
                    case "JPTDXCT":
                        value = entity.TaxonExtrasWTDCost;
                        break;
                    case "JLPXCT":
                        value = entity.TaxonExtrasLWCost;
                        break;
                    case "JJTDXDP":
                        value = entity.ExtrasJTDDollarsPaid;
                        break;
                    case "JYTDXDP":
                        value = entity.ExtrasYTDDollarsPaid;
                        break;
                    case "JQTDXDP":
                        value = entity.ExtrasQTDDollarsPaid;
                        break;
                    case "JMTDXDP":
                        value = entity.ExtrasMTDDollarsPaid;
                        break;
                    case "JLMXDP":
                        value = entity.ExtrasLMDollarsPaid;
                        break;
                    case "JNMXDP":
                        value = entity.ExtrasNMDollarsPaid;
                        break;
                    case "JPTDXDP":
                        value = entity.ExtrasWTDDollarsPaid;
                        break;
                    case "JLPXDP":
                        value = entity.ExtrasLWDollarsPaid;
                        break;
                    case "JJTDXDT":
                        value = entity.TaxExtrasJTDDollrsPd;
                        break;
                    case "JYTDXDT":
                        value = entity.TaxExtrasYTDDollrsPd;
                        break;
                    case "JQTDXDT":
                        value = entity.TaxExtrasQTDDollrsPd;
                        break;
                    case "JMTDXDT":
                        value = entity.TaxExtrasMTDDollrsPd;
                        break;
                    case "JLMXDPT":
                        value = entity.TaxExtrasLMDollrsPd;
                        break;
                    case "JNMXDPT":
                        value = entity.TaxExtrasNMDollrsPd;
                        break;
                    // JPTDXDT and JLPXDPT read TaxonExtrasWTDDP and TaxonExtrasLWDP, whose prefix
                    // differs from the Tax prefix of the six cases before them.
                    case "JPTDXDT":
                        value = entity.TaxonExtrasWTDDP;
                        break;
                    case "JLPXDPT":
                        value = entity.TaxonExtrasLWDP;
                        break;
                    case "JTXXAMT":
                        value = entity.ExtrasTotalTaxAmount;
                        break;
                    case "JTXLEST":
                        value = entity.ExtrasTotalLaborEstimt;
                        break;
                    // JAXLUES reads ExtrasTotlLabrUntsEst despite standing among JTX names,
                    // mirroring the JLUEST case.
                    case "JAXLUES":
                        value = entity.ExtrasTotlLabrUntsEst;
                        break;
                    case "JTXMEST":
                        value = entity.ExtrasTotalMaterialEst;
                        break;
                    case "JTXSEST":
                        value = entity.ExtraTotalSubEstimate;
                        break;
                    case "JTXEEST":
                        value = entity.ExtraTotalEqpmentEstmt;
                        break;
                    case "JAXEUES":
                        value = entity.ExtrTotlEqpmntUntsEst;
                        break;
                    case "JTXBEST":
                        value = entity.ExtraTotalOverheadEst;
                        break;
                    case "JTXOEST":
                        value = entity.ExtraTotalOtherEstimat;
                        break;
                    case "JTXLCOM":
                        value = entity.ExtraTotalLabrCommtmnt;
                        break;
                    case "JTXMCOM":
                        value = entity.ExtraTotalMatCommitmnt;
                        break;
                    case "JTXSCOM":
                        value = entity.ExtraTotalSubCommitmnt;
                        break;
                    case "JTXECOM":
                        value = entity.ExtrTotlEqpmntCommtmnt;
                        break;
                    case "JTXBCOM":
                        value = entity.ExtraTotlOvrhdCommtmnt;
                        break;
                    case "JTXOCOM":
                        value = entity.ExtraTotalOthrCommtmnt;
                        break;
                    case "JCOMXIL":
                        value = entity.ExtraCommtmntInvLabr;
                        break;
                    case "JCOMXIM":
                        value = entity.ExtrCommtmntInvMatrl;
                        break;
                    case "JCOMXIS":
                        value = entity.ExtraCommitmntInvSub;
                        break;
                    case "JCOMXIE":
                        value = entity.ExtrCommtmntInvEqpmn;
                        break;
                    case "JCOMXIB":
                        value = entity.ExtrCommtmntInvOvrhd;
                        break;
                    case "JCOMXIO":
                        value = entity.ExtraCommtmntInvOthr;
                        break;
                    case "JJTDXLC":
                        value = entity.ExtrasJTDLaborCost;
                        break;
                    case "JJTDXLU":
                        value = entity.ExtrasJTDLaborUnits;
                        break;
                    case "JJTDXMC":
                        value = entity.ExtrasJTDMaterialCost;
                        break;
                    case "JJTDXSC":
                        value = entity.ExtrasJTDSubCost;
                        break;
                    case "JJTDXEC":
                        value = entity.ExtrasJTDEquipmentCost;
                        break;
                    case "JJTDXEU":
                        value = entity.ExtrasJTDEquipmentUnts;
                        break;
                    case "JJTDXBC":
                        value = entity.ExtrasJTDOverheadCost;
                        break;
                    case "JJTDXOC":
                        value = entity.ExtrasJTDOtherCost;
                        break;
                    case "JMTDXLC":
                        value = entity.ExtrasMTDLaborCost;
                        break;
                    case "JMTDXLU":
                        value = entity.ExtrasMTDLaborUnits;
                        break;
                    case "JMTDXMC":
                        value = entity.ExtrasMTDMaterialCost;
                        break;
                    case "JMTDXSC":
                        value = entity.ExtrasMTDSubCost;
                        break;
                    case "JMTDXEC":
                        value = entity.ExtrasMTDEquipmentCost;
                        break;
                    case "JMTDXEU":
                        value = entity.ExtrasMTDEquipmentUnts;
                        break;
                    case "JMTDXBC":
                        value = entity.ExtrasMTDOverheadCost;
                        break;
                    case "JMTDXOC":
                        value = entity.ExtrasMTDOtherCost;
                        break;
                    case "JLMXLC":
                        value = entity.ExtrasLMLaborCost;
                        break;
                    case "JLMXLU":
                        value = entity.ExtrasLMLaborUnits;
                        break;
                    case "JLMXMC":
                        value = entity.ExtrasLMMaterialCost;
                        break;
                    case "JLMXSC":
                        value = entity.ExtrasLMSubCost;
                        break;
                    case "JLMXEC":
                        value = entity.ExtrasLMEquipmentCost;
                        break;
                    case "JLMXEU":
                        value = entity.ExtrasLMEquipmentUnits;
                        break;
                    case "JLMXBC":
                        value = entity.ExtrasLMOverheadCost;
                        break;
                    case "JLMXOC":
                        value = entity.ExtrasLMOtherCost;
                        break;
                    case "JNMXLC":
                        value = entity.ExtrasNMLaborCost;
                        break;
                    case "JNMXLU":
                        value = entity.ExtrasNMLaborUnits;
                        break;
                    case "JNMXMC":
                        value = entity.ExtrasNMMaterialCost;
                        break;
                    case "JNMXSC":
                        value = entity.ExtrasNMSubCost;
                        break;
                    case "JNMXEC":
                        value = entity.ExtrasNMEquipmentCost;
                        break;
                    case "JNMXEU":
                        value = entity.ExtrasNMEquipmentUnits;
                        break;
                    case "JNMXBC":
                        value = entity.ExtrasNMOverheadCost;
                        break;
                    case "JNMXOC":
                        value = entity.ExtrasNMOtherCost;
                        break;
                    case "JPTDXLC":
                        value = entity.ExtrasWTDLaborCost;
                        break;
                    case "JPTDXLU":
                        value = entity.ExtrasWTDLaborUnits;
                        break;
                    case "JPTDXEC":
                        value = entity.ExtrasWTDEquipmentCost;
                        break;
                    case "JPTDXEU":
                        value = entity.ExtrasWTDEquipmentUnts;
                        break;
                    case "JJTDXLD":
                        value = entity.ExtrasJTDLaborDllrsPd;
                        break;
                    case "JJTDXMD":
                        value = entity.ExtrasJTDMatDllrsPaid;
                        break;
                    case "JJTDXSD":
                        value = entity.ExtrasJTDSubDllrsPaid;
                        break;
                    case "JJTDXED":
                        value = entity.ExtrsJTDEqpmntDllrsPd;
                        break;
                    case "JJTDXBD":
                        value = entity.ExtrasJTDOvrhdDllrsPd;
                        break;
                    case "JJTDXOD":
                        value = entity.ExtrasJTDOtherDllrsPd;
                        break;
                    case "JXEFA1":
                        value = entity.MscExtraAmt1;
                        break;
                    case "JXEFA2":
                        value = entity.MscExtraAmt2;
                        break;
                    case "JXEFA3":
                        value = entity.MscExtraAmt3;
                        break;
                    case "JXPFA1":
                        value = entity.ExtrasStoredMaterial;
                        break;
                    case "JXPFA2":
                        value = entity.ExtrasCostAtComp;
                        break;
                    case "JXPFA3":
                        value = entity.ExtrasCostToComp;
                        break;
                    case "JXPFA4":
                        value = entity.ExtrasLabHrsToComp;
                        break;
                    case "JXPFA5":
                        value = entity.ExtrasMscCCAmt5;
                        break;
                    case "JXPFA6":
                        value = entity.ExtrasMscCCAmt6;
                        break;
                    case "JXCFA1":
                        value = entity.ExtrasMscCatAmt1;
                        break;
                    case "JXCFA2":
                        value = entity.ExtrasMscCatAmt2;
                        break;
                    case "JXCFA3":
                        value = entity.ExtrasMscCatAmt3;
                        break;
                    case "JXCFA4":
                        value = entity.ExtrasMscCatAmt4;
                        break;
                    case "JFRMTX1":
                        value = entity.ExtrasCustomTotl1Totl;
                        break;
                    case "JFRMTX2":
                        value = entity.ExtrasCustomTotl2Totl;
                        break;
                    case "JFRMTX3":
                        value = entity.ExtrasCustomTotl3Totl;
                        break;
                    case "JFRMTX4":
                        value = entity.ExtrasCustomTotl4Totl;
                        break;
                    case "JFRMTX5":
                        value = entity.ExtrasCustomTotl5Totl;
                        break;
                    case "JFRMTX6":
                        value = entity.ExtrasCustomTotl6Totl;
                        break;
                    // OperatorStamp returns the stored string, or null.
                    case "JOSTAMP":
                        value = entity.OperatorStamp;
                        break;
                    // Both JDSTAMP and JTSTAMP return the whole DateTimeStamp, date and time
                    // together, so a consumer wanting one part must take .Date or .TimeOfDay
                    // itself. Passing either result back through SetField under the same name
                    // restores just that part, since SetField takes only the date from JDSTAMP and
                    // only the time from JTSTAMP.
                    case "JDSTAMP":
                        value = entity.DateTimeStamp;
                        break;
                    // Returns the same DateTimeStamp as JDSTAMP; the time is the meaningful part
                    // for this name, but the date comes along with it.
                    case "JTSTAMP":
                        value = entity.DateTimeStamp;
                        break;
                }
            }
            // Returns the boxed property value, or the initial null when no case ran or the object
            // was not a JobAllFields.
            return value;
        }

        #endregion
    }
}
