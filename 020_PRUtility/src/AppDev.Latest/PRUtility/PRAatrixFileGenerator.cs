/*
 * Builds the lookup tables and small query helpers that a PR-specific AatrixFileGenerator uses
 * when it turns payroll tax data into numeric PIM codes for US and Canadian reports.
 * BuildTaxIDDictionary fills _taxIDDictionary with string tax IDs mapped to codes and also fills
 * _strProvinceIDs. Its W-2 entries depend on m_reportingYear, so that field has to be set before
 * it runs. BuildPIMStateDictionary maps selected PimCode members to the state to print when
 * several states share a code. The other helpers read DataTables through DataTable.Select filter
 * strings, and the nested CFBData, CJIData and GENData classes hold one record's values through
 * plain get/set properties.
 */
using AatrixUtility;
using PRUtility;
using Sage.STO.AatrixIntegration;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using PimCode = PRUtility.Constants.PimCode;

namespace PRUtility
{
    /// <summary>
    /// Overridden AatrixFileGenerator for PR.  Used for US and Canada.
    /// </summary>
    internal partial class PRAatrixFileGenerator : AatrixFileGenerator
    {
        /// <summary>
        /// Tax ID to PIM Code dictionary.
        /// </summary>
        private void BuildTaxIDDictionary()
        {
            // A fresh dictionary is created on each call, so earlier entries never carry over.
            // Dictionary.Add throws ArgumentException on a repeated key, so every key added below,
            // including those generated by the two loops, must be distinct or the build stops at
            // that entry.
            _taxIDDictionary = new Dictionary<string, uint>();

            // SWH
            _taxIDDictionary.Add("ALSWH", 1001);
            // These keys are a two-letter prefix plus SWH, numbered by hand from 1001 to 1042 in
            // alphabetical order of the prefix, so inserting a prefix in the middle would mean
            // renumbering every later line. The prefixes missing from this run, such as AK, FL and
            // TX, are added further down with seven-digit codes.
            _taxIDDictionary.Add("ARSWH", 1002);
            _taxIDDictionary.Add("AZSWH", 1003);
            _taxIDDictionary.Add("CASWH", 1004);
            _taxIDDictionary.Add("COSWH", 1005);
            _taxIDDictionary.Add("CTSWH", 1006);
            _taxIDDictionary.Add("DCSWH", 1007);
            _taxIDDictionary.Add("DESWH", 1008);
            _taxIDDictionary.Add("GASWH", 1009);
            _taxIDDictionary.Add("HISWH", 1010);
            _taxIDDictionary.Add("IASWH", 1011);
            _taxIDDictionary.Add("IDSWH", 1012);
            _taxIDDictionary.Add("ILSWH", 1013);
            _taxIDDictionary.Add("INSWH", 1014);
            _taxIDDictionary.Add("KSSWH", 1015);
            _taxIDDictionary.Add("KYSWH", 1016);
            _taxIDDictionary.Add("LASWH", 1017);
            _taxIDDictionary.Add("MASWH", 1018);
            _taxIDDictionary.Add("MDSWH", 1019);
            _taxIDDictionary.Add("MESWH", 1020);
            _taxIDDictionary.Add("MISWH", 1021);
            _taxIDDictionary.Add("MNSWH", 1022);
            _taxIDDictionary.Add("MOSWH", 1023);
            _taxIDDictionary.Add("MSSWH", 1024);
            _taxIDDictionary.Add("MTSWH", 1025);
            _taxIDDictionary.Add("NCSWH", 1026);
            _taxIDDictionary.Add("NDSWH", 1027);
            _taxIDDictionary.Add("NESWH", 1028);
            _taxIDDictionary.Add("NJSWH", 1029);
            _taxIDDictionary.Add("NMSWH", 1030);
            _taxIDDictionary.Add("NYSWH", 1031);
            _taxIDDictionary.Add("OHSWH", 1032);
            _taxIDDictionary.Add("OKSWH", 1033);
            _taxIDDictionary.Add("ORSWH", 1034);
            _taxIDDictionary.Add("PASWH", 1035);
            _taxIDDictionary.Add("RISWH", 1036);
            _taxIDDictionary.Add("SCSWH", 1037);
            _taxIDDictionary.Add("UTSWH", 1038);
            _taxIDDictionary.Add("VASWH", 1039);
            _taxIDDictionary.Add("VTSWH", 1040);
            _taxIDDictionary.Add("WISWH", 1041);
            _taxIDDictionary.Add("WVSWH", 1042);

            //SUI
            _taxIDDictionary.Add("AKSUI_E", 1043);
            // The _E keys cover 51 prefixes, AK through WY, numbered consecutively from 1043 to
            // 1093 in alphabetical order. A prefix's _E key and its plain key are separate entries
            // with separate codes, for example NJSUI_E is 1074 while NJSUI is 1094.
            _taxIDDictionary.Add("ALSUI_E", 1044);
            _taxIDDictionary.Add("ARSUI_E", 1045);
            _taxIDDictionary.Add("AZSUI_E", 1046);
            _taxIDDictionary.Add("CASUI_E", 1047);
            _taxIDDictionary.Add("COSUI_E", 1048);
            _taxIDDictionary.Add("CTSUI_E", 1049);
            _taxIDDictionary.Add("DCSUI_E", 1050);
            _taxIDDictionary.Add("DESUI_E", 1051);
            _taxIDDictionary.Add("FLSUI_E", 1052);
            _taxIDDictionary.Add("GASUI_E", 1053);
            _taxIDDictionary.Add("HISUI_E", 1054);
            _taxIDDictionary.Add("IASUI_E", 1055);
            _taxIDDictionary.Add("IDSUI_E", 1056);
            _taxIDDictionary.Add("ILSUI_E", 1057);
            _taxIDDictionary.Add("INSUI_E", 1058);
            _taxIDDictionary.Add("KSSUI_E", 1059);
            _taxIDDictionary.Add("KYSUI_E", 1060);
            _taxIDDictionary.Add("LASUI_E", 1061);
            _taxIDDictionary.Add("MASUI_E", 1062);
            _taxIDDictionary.Add("MDSUI_E", 1063);
            _taxIDDictionary.Add("MESUI_E", 1064);
            _taxIDDictionary.Add("MISUI_E", 1065);
            _taxIDDictionary.Add("MNSUI_E", 1066);
            _taxIDDictionary.Add("MOSUI_E", 1067);
            _taxIDDictionary.Add("MSSUI_E", 1068);
            _taxIDDictionary.Add("MTSUI_E", 1069);
            _taxIDDictionary.Add("NCSUI_E", 1070);
            _taxIDDictionary.Add("NDSUI_E", 1071);
            _taxIDDictionary.Add("NESUI_E", 1072);
            _taxIDDictionary.Add("NHSUI_E", 1073);
            _taxIDDictionary.Add("NJSUI_E", 1074);
            _taxIDDictionary.Add("NMSUI_E", 1075);
            _taxIDDictionary.Add("NVSUI_E", 1076);
            _taxIDDictionary.Add("NYSUI_E", 1077);
            _taxIDDictionary.Add("OHSUI_E", 1078);
            _taxIDDictionary.Add("OKSUI_E", 1079);
            _taxIDDictionary.Add("ORSUI_E", 1080);
            _taxIDDictionary.Add("PASUI_E", 1081);
            _taxIDDictionary.Add("RISUI_E", 1082);
            _taxIDDictionary.Add("SCSUI_E", 1083);
            _taxIDDictionary.Add("SDSUI_E", 1084);
            _taxIDDictionary.Add("TNSUI_E", 1085);
            _taxIDDictionary.Add("TXSUI_E", 1086);
            _taxIDDictionary.Add("UTSUI_E", 1087);
            _taxIDDictionary.Add("VASUI_E", 1088);
            _taxIDDictionary.Add("VTSUI_E", 1089);
            _taxIDDictionary.Add("WASUI_E", 1090);
            _taxIDDictionary.Add("WISUI_E", 1091);
            _taxIDDictionary.Add("WVSUI_E", 1092);
            _taxIDDictionary.Add("WYSUI_E", 1093);
            // From here to 1103 the keys mix plain and _E forms out of alphabetical order, so the
            // code for a key can only be read from its own line, not inferred from its position.
            // Lookups are exact string matches, so AKSUI resolves to 1099 while AKSUI_E resolves
            // to 1043.
            _taxIDDictionary.Add("NJSUI", 1094);
            _taxIDDictionary.Add("CASDI", 1095);
            _taxIDDictionary.Add("NJSDI_E", 1096);
            _taxIDDictionary.Add("NJSDI", 1097);
            _taxIDDictionary.Add("RISDI", 1098);
            _taxIDDictionary.Add("AKSUI", 1099); // Not SUI_E
            _taxIDDictionary.Add("ALSUI", 1100); // NOT SUI_E
            _taxIDDictionary.Add("PASUI", 1101); // NOT SUI_E
            _taxIDDictionary.Add("NYSDI", 1102);
            _taxIDDictionary.Add("NYSDI_E", 1103);

            //SUI 2
            _taxIDDictionary.Add("PRSWH", 1104);
            // This block holds SWH keys for five more prefixes and continues the sequence at 1104
            // through 1108, directly after the last code of the block above.
            _taxIDDictionary.Add("ASSWH", 1105);
            _taxIDDictionary.Add("GUSWH", 1106);
            _taxIDDictionary.Add("MPSWH", 1107);
            _taxIDDictionary.Add("VISWH", 1108);

            // WC
            _taxIDDictionary.Add("AKWC", 1109);
            // The WC keys use the same 51 prefixes in the same order as the _E block, numbered
            // 1109 to 1159, so a prefix's WC code is its _E code plus 66. For example, TXSUI_E is
            // 1086 and TXWC is 1152. Nothing computes this offset: it holds only because both
            // lists are typed in matching order.
            _taxIDDictionary.Add("ALWC", 1110);
            _taxIDDictionary.Add("ARWC", 1111);
            _taxIDDictionary.Add("AZWC", 1112);
            _taxIDDictionary.Add("CAWC", 1113);
            _taxIDDictionary.Add("COWC", 1114);
            _taxIDDictionary.Add("CTWC", 1115);
            _taxIDDictionary.Add("DCWC", 1116);
            _taxIDDictionary.Add("DEWC", 1117);
            _taxIDDictionary.Add("FLWC", 1118);
            _taxIDDictionary.Add("GAWC", 1119);
            _taxIDDictionary.Add("HIWC", 1120);
            _taxIDDictionary.Add("IAWC", 1121);
            _taxIDDictionary.Add("IDWC", 1122);
            _taxIDDictionary.Add("ILWC", 1123);
            _taxIDDictionary.Add("INWC", 1124);
            _taxIDDictionary.Add("KSWC", 1125);
            _taxIDDictionary.Add("KYWC", 1126);
            _taxIDDictionary.Add("LAWC", 1127);
            _taxIDDictionary.Add("MAWC", 1128);
            _taxIDDictionary.Add("MDWC", 1129);
            _taxIDDictionary.Add("MEWC", 1130);
            _taxIDDictionary.Add("MIWC", 1131);
            _taxIDDictionary.Add("MNWC", 1132);
            _taxIDDictionary.Add("MOWC", 1133);
            _taxIDDictionary.Add("MSWC", 1134);
            _taxIDDictionary.Add("MTWC", 1135);
            _taxIDDictionary.Add("NCWC", 1136);
            _taxIDDictionary.Add("NDWC", 1137);
            _taxIDDictionary.Add("NEWC", 1138);
            _taxIDDictionary.Add("NHWC", 1139);
            _taxIDDictionary.Add("NJWC", 1140);
            _taxIDDictionary.Add("NMWC", 1141);
            _taxIDDictionary.Add("NVWC", 1142);
            _taxIDDictionary.Add("NYWC", 1143);
            _taxIDDictionary.Add("OHWC", 1144);
            _taxIDDictionary.Add("OKWC", 1145);
            _taxIDDictionary.Add("ORWC", 1146);
            _taxIDDictionary.Add("PAWC", 1147);
            _taxIDDictionary.Add("RIWC", 1148);
            _taxIDDictionary.Add("SCWC", 1149);
            _taxIDDictionary.Add("SDWC", 1150);
            _taxIDDictionary.Add("TNWC", 1151);
            _taxIDDictionary.Add("TXWC", 1152);
            _taxIDDictionary.Add("UTWC", 1153);
            _taxIDDictionary.Add("VAWC", 1154);
            _taxIDDictionary.Add("VTWC", 1155);
            _taxIDDictionary.Add("WAWC", 1156);
            _taxIDDictionary.Add("WIWC", 1157);
            _taxIDDictionary.Add("WVWC", 1158);
            _taxIDDictionary.Add("WYWC", 1159);

            // SWH2
            _taxIDDictionary.Add("AKSWH", 1000001);
            // The nine prefixes absent from the first SWH run get codes 1000001 to 1000009. These
            // lie above every other code added in this method. IsLocalTaxType remaps any value
            // above 20000 to 2000, so all of them are treated alike there.
            _taxIDDictionary.Add("FLSWH", 1000002);
            _taxIDDictionary.Add("NHSWH", 1000003);
            _taxIDDictionary.Add("NVSWH", 1000004);
            _taxIDDictionary.Add("SDSWH", 1000005);
            _taxIDDictionary.Add("TNSWH", 1000006);
            _taxIDDictionary.Add("TXSWH", 1000007);
            _taxIDDictionary.Add("WASWH", 1000008);
            _taxIDDictionary.Add("WYSWH", 1000009);

            // Add the enumeration members from NYPFL through code 1165, keyed by member name.
            for (PimCode i = PimCode.NYPFL; (int)i <= 1165; i++)
            {
                // Each PimCode value from NYPFL up to 1165 inclusive is keyed by Enum.ToString.
                // For an integer in that range with no named member, ToString returns its digits,
                // so a numeric string becomes the key. If NYPFL is above 1165, the loop adds
                // nothing. Any member name in the range must also differ from the keys added by
                // hand, such as NJFLI and ORTIF, or Add throws on the repeat.
                _taxIDDictionary.Add(i.ToString(), (uint)i);
            }      


            // NJFLI is added by hand at 2054. IsLocalTaxType special-cases this same number and
            // returns false for it before consulting any table.
            _taxIDDictionary.Add("NJFLI", 2054);

            // W-2
            _taxIDDictionary.Add("W2BOX8", 3001);
            // The W-2 keys are grouped by box in hundreds: box 8 at 3001, box 10 at 3101, box 11
            // at 3201 and 3202, box 12 from 3301 upward, and box 14 at 3401. Within box 12 the
            // letters are numbered in listed order, so 12A is 3301 and 12CC, the twenty-fifth
            // letter, is 3325.
            _taxIDDictionary.Add("W2BOX10", 3101);
            _taxIDDictionary.Add("W2BOX11B", 3201);
            _taxIDDictionary.Add("W2BOX11A", 3202);
            _taxIDDictionary.Add("W2BOX12A", 3301);
            _taxIDDictionary.Add("W2BOX12B", 3302);
            _taxIDDictionary.Add("W2BOX12C", 3303);
            _taxIDDictionary.Add("W2BOX12D", 3304);
            _taxIDDictionary.Add("W2BOX12E", 3305);
            _taxIDDictionary.Add("W2BOX12F", 3306);
            _taxIDDictionary.Add("W2BOX12G", 3307);
            _taxIDDictionary.Add("W2BOX12H", 3308);
            _taxIDDictionary.Add("W2BOX12J", 3309);
            _taxIDDictionary.Add("W2BOX12K", 3310);
            _taxIDDictionary.Add("W2BOX12L", 3311);
            _taxIDDictionary.Add("W2BOX12M", 3312);
            _taxIDDictionary.Add("W2BOX12N", 3313);
            _taxIDDictionary.Add("W2BOX12P", 3314);
            _taxIDDictionary.Add("W2BOX12Q", 3315);
            _taxIDDictionary.Add("W2BOX12R", 3316);
            _taxIDDictionary.Add("W2BOX12S", 3317);
            _taxIDDictionary.Add("W2BOX12T", 3318);
            _taxIDDictionary.Add("W2BOX12V", 3319);
            _taxIDDictionary.Add("W2BOX12W", 3320);
            _taxIDDictionary.Add("W2BOX12Y", 3321);
            _taxIDDictionary.Add("W2BOX12Z", 3322);
            _taxIDDictionary.Add("W2BOX12AA", 3323);
            _taxIDDictionary.Add("W2BOX12BB", 3324);
            _taxIDDictionary.Add("W2BOX12CC", 3325);

            //W2 2
            if (this.m_reportingYear >= 2011)
            {
                // Later box 12 letters are gated on m_reportingYear and continue the 33xx
                // sequence. With a reporting year of 2017, DD, EE and FF (3326 to 3328) are added
                // but GG and HH are not, so a lookup of W2BOX12GG for that year finds no key.
                // Below 2011, none of the gated letters exist.
                _taxIDDictionary.Add("W2BOX12DD", 3326);
                _taxIDDictionary.Add("W2BOX12EE", 3327);
            }

            if (this.m_reportingYear >= 2017)
            {
                _taxIDDictionary.Add("W2BOX12FF", 3328);
            }
            //2018
            if (this.m_reportingYear >= 2018)
            {
                // From 2018 onward all five gated letters are present, giving a continuous run
                // from 3326 to 3330.
                _taxIDDictionary.Add("W2BOX12GG", 3329);
                _taxIDDictionary.Add("W2BOX12HH", 3330);
            }

            // Box 14 follows the year-gated entries in the code, but its value 3401 and its
            // presence do not depend on the year.
            _taxIDDictionary.Add("W2BOX14", 3401);

            // 1099
            _taxIDDictionary.Add("ORTIF", 5666);

            // WC Canada.  Note that right now the database only has one TaxID per province.
            // Multiple tax dictionary entries are hardcoded per province.

            _strProvinceIDs.Add("AB");
            // _strProvinceIDs is appended to rather than recreated, so it must hold no entries
            // when this method starts. Any province already in the list would be processed twice
            // by the loop below, and Add would throw on its repeated keys. The fifteen IDs include
            // both NF and NL, PQ and ZZ, and each one gets its own block of codes.
            _strProvinceIDs.Add("BC");
            _strProvinceIDs.Add("MB");
            _strProvinceIDs.Add("NB");
            _strProvinceIDs.Add("NF");
            _strProvinceIDs.Add("NL");
            _strProvinceIDs.Add("NS");
            _strProvinceIDs.Add("NT");
            _strProvinceIDs.Add("NU");
            _strProvinceIDs.Add("ON");
            _strProvinceIDs.Add("PE");
            _strProvinceIDs.Add("PQ");
            _strProvinceIDs.Add("SK");
            _strProvinceIDs.Add("YT");
            _strProvinceIDs.Add("ZZ");

            // This offset is added to each base code. It starts at 100 and grows by 100 per
            // province in list order, so AB uses base+100, BC base+200 and ZZ, the fifteenth,
            // base+1500. The bases run from 40012 to 40060, so AB's codes fall in 40112 to 40160
            // and BC's in 40212 to 40260, with no overlap between neighbours.
            uint lngProvinceIndex = 100;

            foreach (string strProvinceID in _strProvinceIDs)
            {
                // PQ is the only province that gets a QPP key instead of a CPP key, and its value
                // sits one above the CPP slot. PQ is twelfth in the list, so PQQPP is 40013+1200 =
                // 41213, while ON, tenth, gets ONCPP = 40012+1000 = 41012. No province gets both a
                // CPP and a QPP key here.
                if (strProvinceID != "PQ")
                {
                    _taxIDDictionary.Add(strProvinceID + "CPP", 40012 + lngProvinceIndex);
                }
                else
                {
                    _taxIDDictionary.Add(strProvinceID + "QPP", 40013 + lngProvinceIndex);
                }

                // From EI onward every province receives the same suffixes, so a lookup key is
                // always the province ID plus a suffix. For example, SK is thirteenth, so SKEI
                // maps to 40014+1300 = 41314.
                _taxIDDictionary.Add(strProvinceID + "EI", 40014 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4BOX20", 40015 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4BOX26", 40016 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4BOX44", 40017 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4BOX46", 40018 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4BOX52", 40019 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4BOX55", 40020 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4BOX56", 40021 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER30", 40022 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER31", 40023 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER32", 40024 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER33", 40025 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER34", 40026 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER36", 40027 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER37", 40028 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER38", 40029 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER39", 40030 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER40", 40031 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER41", 40032 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER42", 40033 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER43", 40034 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER53", 40035 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER66", 40036 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER67", 40037 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER68", 40038 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER69", 40039 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER70", 40040 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER71", 40041 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER72", 40042 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER73", 40043 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER74", 40044 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER75", 40045 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER77", 40046 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER78", 40047 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER79", 40048 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER80", 40049 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER81", 40050 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER82", 40051 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER83", 40052 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER84", 40053 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHER85", 40054 + lngProvinceIndex);
                // T4BOX24 takes base 40055, after the whole T4OTHER run, so codes are not ordered
                // by box number. Each value comes from its position in this list, not from the
                // suffix text.
                _taxIDDictionary.Add(strProvinceID + "T4BOX24", 40055 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "EI_E", 40056 + lngProvinceIndex);
                // CPP_E and the QPP_E line after it share base 40057. Every province, not only PQ,
                // therefore gets both keys with the same code, so the mapping from keys to codes
                // is not one-to-one, and a reverse lookup from that code would find two keys.
                _taxIDDictionary.Add(strProvinceID + "CPP_E", 40057 + lngProvinceIndex);

                // just putting the taxid in both the CPP and the QPP slots.  One is CPP the other is QPP.
                _taxIDDictionary.Add(strProvinceID + "QPP_E", 40057 + lngProvinceIndex);
                // INCOME, TAX and T4OTHERCQ take the last three bases, 40058 to 40060, the highest
                // offsets a province block uses.
                _taxIDDictionary.Add(strProvinceID + "INCOME", 40058 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "TAX", 40059 + lngProvinceIndex);
                _taxIDDictionary.Add(strProvinceID + "T4OTHERCQ", 40060 + lngProvinceIndex);

                // The step has to stay larger than 48, the spread between the lowest and highest
                // base, or one province's codes would overlap the next one's. The keys would still
                // stay distinct because they carry the province prefix.
                lngProvinceIndex += 100;
            }
        }

        /// <summary>
        /// Create the PIM state dictionary.  This dictionary is used 
        /// to decide which state to print on a T4 entry if more than 1 state has the same pim code.
        /// This happens with NY.
        /// </summary>
        private void BuildPIMStateDictionary()
        {
            // A new dictionary is built on each call with a collection initializer, which calls
            // Add for every pair, so listing a PimCode twice would throw ArgumentException. Keys
            // are PimCode enum members rather than strings, so the enum has to define each member
            // named here. Several codes may map to the same state, as the four NY entries and
            // three OR entries do.
            _pimStateDictionary = new Dictionary<PimCode, string>()
            {

                {PimCode.CAETT_E, "CA"},
                {PimCode.NESUIT_E, "NE"},
                {PimCode.NVPET_E, "NV"},

                // New York City PIM.  See bug 20780
                {PimCode.NYCR, "NY" },
                {PimCode.NYCN, "NY" },
                {PimCode.YONKR, "NY" },
                {PimCode.YONKN, "NY" },
                {PimCode.ORSDI_E, "OR" },
                {PimCode.ORSDI, "OR" },
                {PimCode.ORTIF, "OR" },

                {PimCode.TNJSF_E, "TN" },
                
                {PimCode.MAHSA_E, "MA" },
                {PimCode.NJFLI, "NJ" }
             
            };
        }

        /// <summary>
        /// Returns true if the tax ID passed in should be considered when
        /// determining which states to print on the W-2.  Certain taxIds cause
        /// duplicate states, so they are not considered at all.
        /// </summary>
        /// <param name="strTaxID"></param>
        /// <returns></returns>
        private bool IncludeTaxIDInW2Processing(string strTaxID)
        {
            {
                // The comparison is exact and case-sensitive, so "caett_e" or an ID with trailing
                // spaces is not excluded and returns true, as does null. Eight IDs are excluded,
                // all with the _E suffix, and other _E IDs such as NJSUI_E still count. Six of the
                // eight also appear as keys in BuildPIMStateDictionary, but NJSDI_E and NYSDI_E do
                // not.
                if (strTaxID == "CAETT_E" ||
                     strTaxID == "MAHSA_E" ||
                     strTaxID == "NESUIT_E" ||
                     strTaxID == "NJSDI_E" ||
                     strTaxID == "NVPET_E" ||
                     strTaxID == "NYSDI_E" ||
                     strTaxID == "ORSDI_E" ||
                   strTaxID == "TNJSF_E")

                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Find a tax ID DataRow in the provided datatable.  Datatable is assumed to be PRTax but it's not a 
        /// requirement.  If exactly one row is not found, null is returned.
        /// </summary>
        /// <param name="systemTaxTable"></param>
        /// <param name="taxID"></param>
        /// <returns></returns>
        private DataRow GetTaxIdDataRow(DataTable systemTaxTable, string taxID)
        {
            // The result stays null unless exactly one row matches. No match and a TXID that
            // appears more than once both give null, so the caller cannot tell the two cases
            // apart.
            DataRow foundRow = null;

            // The filter is a DataTable expression evaluated in memory, not a query sent to a
            // server. The ID passes through Setup.MakeStringSafeForSQL before it is wrapped in
            // single quotes, and the table must have a TXID column or Select throws.
            DataRow[] rows = systemTaxTable.Select(@"TXID='" + Setup.MakeStringSafeForSQL(taxID) + @"'");

            // For example, if the table held two rows with TXID NYSUI, rows would have two entries
            // and the method would return null rather than either row.
            if (rows.Count() == 1)
            {
                foundRow = rows[0];
            }

            return foundRow;
        }

        /// <summary>
        /// This method generate a filter string that can be used to search a DataTable via the DataTable."Select" method.
        /// For example:
        /// 
        /// TaxID = 'NYSUI' OR TaxID = 'NJSUI'
        /// 
        /// Tax IDs are escaped for single quotes.
        /// </summary>
        /// <param name="PRXTaxRows"></param>
        /// <param name="strTaxIDFieldNameForFilter"></param>
        /// <returns></returns>
        private string GenerateTaxIDFilter(DataRow[] PRXTaxRows, string strTaxIDFieldNameForFilter)
        {
            // Each entry is the caller's field name, an equals sign and the quoted ID. The field
            // name is inserted as given, so it has to be a valid column name in the table the
            // filter is later used on.
            const string strFilterEntryFormatString = @"{0} = '{1}'";
            // This value is returned unchanged when PRXTaxRows is empty. DataTable.Select treats
            // an empty filter as no filter and returns every row, so an empty input array places
            // no restriction on a later Select.
            string filter = "";

            int i = 0;
            foreach (DataRow dr in PRXTaxRows)
            {
                // i counts the rows seen so far. Only the first row, when i is 1, starts the
                // string, and each later row is appended after an OR.
                i++;

                // escape the taxid for Single Quotes
                string strTaxID = dr["TXID"].ToString();
                // TXID is always read from the source rows, whatever strTaxIDFieldNameForFilter
                // names, because that parameter names the column in the table to be searched, not
                // in these rows. A DBNull TXID becomes an empty string and produces an entry that
                // compares the field with two adjacent quotes.
                strTaxID = Setup.MakeStringSafeForSQL(strTaxID);

                if (i == 1)
                {
                    filter = String.Format(strFilterEntryFormatString, strTaxIDFieldNameForFilter, strTaxID);
                }
                else
                {
                    // For example, with field name TXID and rows for CASWH, CASUI_E and CAWC, the
                    // filter after the first row is TXID = 'CASWH'. After the third it is TXID =
                    // 'CASWH' OR TXID = 'CASUI_E' OR TXID = 'CAWC'.
                    filter = filter + @" OR " + String.Format(strFilterEntryFormatString, strTaxIDFieldNameForFilter, strTaxID);
                }

            }

            return filter;
        }


        /// <summary>
        /// Returns true if the passed in pimID represents a local tax type.  This information is found in the AatrixTaxType
        /// table.
        /// </summary>
        /// <param name="aatrixTaxTypeTable"></param>
        /// <param name="pimID"></param>
        /// <returns></returns>
        private bool IsLocalTaxType(DataTable aatrixTaxTypeTable, uint pimID)
        {
            // per aatrix, this is the cutoff for local types.
            if (pimID > 20000)
            {
                // Any code above 20000 is replaced by 2000 before the lookup. This includes the
                // province codes from 40112 upward and the seven-digit SWH codes, so all of them
                // share one answer: whatever the table says for TaxType 2000. A code of exactly
                // 20000 is not remapped, because the test is strictly greater.
                pimID = 2000;
            }

            // 2054, the code given to NJFLI, is never reported as local, whatever the table holds.
            // The check runs after the remap and compares against 2054, so only that exact input
            // reaches it.
            if (pimID == 2054)
            {
                return false;
            }

            // The code is inserted as quoted decimal text, so pimID 1165 gives Category = 'Local'
            // AND TaxType = '1165'. The table must have both Category and TaxType columns for
            // Select to evaluate the filter.
            string strFilter = "Category = 'Local' AND TaxType = '" + pimID.ToString() + "'";

            DataRow[] rows = aatrixTaxTypeTable.Select(strFilter);

            // Any number of matching rows makes the result true. No match, including an empty
            // table, gives false.
            if (rows.GetLength(0) > 0)
            {
                return true;
            }

            return false;
        }

        

        #region Datastructures

        /// <summary>
        /// Mutable holder for one record's values, each property reading and writing its backing
        /// field with no validation or conversion. Every string field starts as string.Empty, so an
        /// unset string property reads as empty rather than null. The ID starts at 0.
        /// </summary>
        private class CFBData
        {

            /// <summary>
            /// This stays 0 until assigned, and nothing in the class tells an unset ID from a real
            /// ID of 0.
            /// </summary>
            private int _CFBFringeBenefitID;

            private string _CFBBenefitType = string.Empty;

            private string _CFBBenefitName = string.Empty;

            private string _CFBAddress = string.Empty;

            private string _CFBCity = string.Empty;

            private string _CFBState = string.Empty;

            private string _CFBZipCode = string.Empty;

            /// <summary>
            /// Phone, ZIP code and account number are kept as strings, so leading zeros and
            /// punctuation are preserved exactly as assigned.
            /// </summary>
            private string _CFBPhoneNumber = string.Empty;

            private string _CFBAccountNumber = string.Empty;

            private string _CFBContactPerson = string.Empty;

            /// <summary>
            /// The payment method is free text, and nothing here limits it to a fixed set of
            /// values.
            /// </summary>
            private string _CFBPaymentMethod = string.Empty;

            public int CFBFringeBenefitID
            {
                get
                {
                    return this._CFBFringeBenefitID;
                }
                set
                {
                    this._CFBFringeBenefitID = value;
                }
            }

            public string CFBBenefitType
            {
                get
                {
                    return this._CFBBenefitType;
                }
                set
                {
                    this._CFBBenefitType = value;
                }
            }

            public string CFBBenefitName
            {
                get
                {
                    return this._CFBBenefitName;
                }
                set
                {
                    this._CFBBenefitName = value;
                }
            }

            public string CFBAddress
            {
                get
                {
                    return this._CFBAddress;
                }
                set
                {
                    this._CFBAddress = value;
                }
            }

            public string CFBCity
            {
                get
                {
                    return this._CFBCity;
                }
                set
                {
                    this._CFBCity = value;
                }
            }

            public string CFBState
            {
                get
                {
                    return this._CFBState;
                }
                set
                {
                    this._CFBState = value;
                }
            }

            public string CFBZipCode
            {
                get
                {
                    return this._CFBZipCode;
                }
                set
                {
                    this._CFBZipCode = value;
                }
            }

            public string CFBPhoneNumber
            {
                get
                {
                    return this._CFBPhoneNumber;
                }
                set
                {
                    this._CFBPhoneNumber = value;
                }
            }

            public string CFBAccountNumber
            {
                get
                {
                    return this._CFBAccountNumber;
                }
                set
                {
                    this._CFBAccountNumber = value;
                }
            }

            public string CFBContactPerson
            {
                get
                {
                    return this._CFBContactPerson;
                }
                set
                {
                    this._CFBContactPerson = value;
                }
            }

            public string CFBPaymentMethod
            {
                get
                {
                    return this._CFBPaymentMethod;
                }
                set
                {
                    this._CFBPaymentMethod = value;
                }
            }

            
        }

        /// <summary>
        /// Mutable holder for one job's values, with plain pass-through properties. Unlike CFBData,
        /// only CJISubcontractor and CJIProjectName start as empty strings. Every other string
        /// field starts as null, so code that writes these values out must handle null for any
        /// property never assigned.
        /// </summary>
        private class CJIData
        {

            /// <summary>
            /// CJIJobID stays 0 until assigned, like the CFBData ID.
            /// </summary>
            private int _CJIJobID;

            private string _CJISubcontractor = "";

            private string _CJIProjectName = "";

            private string _CJIProjectNumber;

            private string _CJILocation;

            private string _CJIContractorType;

            /// <summary>
            /// The AC-prefixed fields that follow are grouped after CJIAwardingContractor, and the
            /// PC-prefixed ones later are grouped after CJIPrimeContractor. Each group keeps its
            /// own address, city, state, ZIP and phone values.
            /// </summary>
            private string _CJIAwardingContractor;

            private string _CJIACAddress;

            private string _CJIACCity;

            private string _CJIACState;

            private string _CJIACZipCode;

            private string _CJIACPhoneNumber;

            /// <summary>
            /// Award and estimated completion dates are stored as strings, so their format is
            /// whatever the assigning code supplies. No parsing or checking happens here.
            /// </summary>
            private string _CJIAwardDate;

            private string _CJIFederalProjectNumber;

            private string _CJIStateProjectNumber;

            private string _CJILicenseNumber;

            /// <summary>
            /// The contract amount is text, not a number, so it carries whatever formatting the
            /// assigning code used, and no arithmetic is done on it in this class.
            /// </summary>
            private string _CJIContractAmount;

            private string _CJICounty;

            private string _CJIEstimatedCompletionDate;

            /// <summary>
            /// Percent complete is an int with no range check, so a value outside 0 to 100 is
            /// stored as given. It stays 0 until assigned.
            /// </summary>
            private int _CJIEstimatedPercentComplete;

            private string _CJITypeOfWork;

            private string _CJIPrimeContractor;

            private string _CJIPCAddress;

            private string _CJIPCCity;

            private string _CJIPCState;

            private string _CJIPCZipCode;

            private string _CJIPCPhoneNumber;

            private string _CJIPCEmailAddress;

            public int CJIJobID
            {
                get
                {
                    return this._CJIJobID;
                }
                set
                {
                    this._CJIJobID = value;
                }
            }

            /// <summary>
            /// Assigning null is allowed and replaces the empty-string default, so the empty
            /// default holds only until the first assignment.
            /// </summary>
            public string CJISubcontractor
            {
                get
                {
                    return this._CJISubcontractor;
                }
                set
                {
                    this._CJISubcontractor = value;
                }
            }

            public string CJIProjectName
            {
                get
                {
                    return this._CJIProjectName;
                }
                set
                {
                    this._CJIProjectName = value;
                }
            }

            public string CJIProjectNumber
            {
                get
                {
                    return this._CJIProjectNumber;
                }
                set
                {
                    this._CJIProjectNumber = value;
                }
            }

            public string CJILocation
            {
                get
                {
                    return this._CJILocation;
                }
                set
                {
                    this._CJILocation = value;
                }
            }

            public string CJIContractorType
            {
                get
                {
                    return this._CJIContractorType;
                }
                set
                {
                    this._CJIContractorType = value;
                }
            }

            public string CJIAwardingContractor
            {
                get
                {
                    return this._CJIAwardingContractor;
                }
                set
                {
                    this._CJIAwardingContractor = value;
                }
            }

            public string CJIACAddress
            {
                get
                {
                    return this._CJIACAddress;
                }
                set
                {
                    this._CJIACAddress = value;
                }
            }

            public string CJIACCity
            {
                get
                {
                    return this._CJIACCity;
                }
                set
                {
                    this._CJIACCity = value;
                }
            }

            public string CJIACState
            {
                get
                {
                    return this._CJIACState;
                }
                set
                {
                    this._CJIACState = value;
                }
            }

            public string CJIACZipCode
            {
                get
                {
                    return this._CJIACZipCode;
                }
                set
                {
                    this._CJIACZipCode = value;
                }
            }

            public string CJIACPhoneNumber
            {
                get
                {
                    return this._CJIACPhoneNumber;
                }
                set
                {
                    this._CJIACPhoneNumber = value;
                }
            }

            public string CJIAwardDate
            {
                get
                {
                    return this._CJIAwardDate;
                }
                set
                {
                    this._CJIAwardDate = value;
                }

            }

            public string CJIFederalProjectNumber
            {
                get
                {
                    return this._CJIFederalProjectNumber;
                }
                set
                {
                    this._CJIFederalProjectNumber = value;
                }
            }

            public string CJIStateProjectNumber
            {
                get
                {
                    return this._CJIStateProjectNumber;
                }
                set
                {
                    this._CJIStateProjectNumber = value;
                }
            }

            public string CJILicenseNumber
            {
                get
                {
                    return this._CJILicenseNumber;
                }
                set
                {
                    this._CJILicenseNumber = value;
                }
            }

            public string CJIContractAmount
            {
                get
                {
                    return this._CJIContractAmount;
                }
                set
                {
                    this._CJIContractAmount = value;
                }

            }

            public string CJICounty
            {
                get
                {
                    return this._CJICounty;
                }
                set
                {
                    this._CJICounty = value;
                }

            }

            public string CJIEstimatedCompletionDate
            {
                get
                {
                    return this._CJIEstimatedCompletionDate;
                }
                set
                {
                    this._CJIEstimatedCompletionDate = value;
                }

            }

            public int CJIEstimatedPercentComplete
            {
                get
                {
                    return this._CJIEstimatedPercentComplete;
                }
                set
                {
                    this._CJIEstimatedPercentComplete = value;
                }

            }

            public string CJITypeOfWork
            {
                get
                {
                    return this._CJITypeOfWork;
                }
                set
                {
                    this._CJITypeOfWork = value;
                }

            }

            public string CJIPrimeContractor
            {
                get
                {
                    return this._CJIPrimeContractor;
                }
                set
                {
                    this._CJIPrimeContractor = value;
                }
            }

            public string CJIPCAddress
            {
                get
                {
                    return this._CJIPCAddress;
                }
                set
                {
                    this._CJIPCAddress = value;
                }
            }

            public string CJIPCCity
            {
                get
                {
                    return this._CJIPCCity;
                }
                set
                {
                    this._CJIPCCity = value;
                }
            }

            public string CJIPCState
            {
                get
                {
                    return this._CJIPCState;
                }
                set
                {
                    this._CJIPCState = value;
                }
            }

            public string CJIPCZipCode
            {
                get
                {
                    return this._CJIPCZipCode;
                }
                set
                {
                    this._CJIPCZipCode = value;
                }
            }

            public string CJIPCPhoneNumber
            {
                get
                {
                    return this._CJIPCPhoneNumber;
                }
                set
                {
                    this._CJIPCPhoneNumber = value;
                }
            }

            /// <summary>
            /// Only the PC group has an email address; the AC group has no matching field.
            /// </summary>
            public string CJIPCEmailAddress
            {
                get
                {
                    return this._CJIPCEmailAddress;
                }
                set
                {
                    this._CJIPCEmailAddress = value;
                }
            }                  
        }

        private partial class GENData
        {

            /// <summary>
            /// The numeric amounts are doubles that start at 0, so an amount never assigned cannot
            /// be told from a true zero. Values are stored as given, without rounding.
            /// </summary>
            private double _GENTotalHours;

            private double _GENGrossPay;

            private double _GENNetPay;

            /// <summary>
            /// Pay-period start and end are strings, like the check date, so no date format is
            /// imposed.
            /// </summary>
            private string _GENPayPeriodStart;

            private string _GENPayPeriodEnd;

            /// <summary>
            /// The Social fields hold wage, withheld and employer-match amounts, plus tips. The
            /// Medicare fields hold the same three amounts without tips, and the class never
            /// derives one amount from another.
            /// </summary>
            private double _GENSocialWage;

            private double _GENSocialWithheld;

            private double _GENSocialEmployerMatch;

            private double _GENSocialTips;

            private double _GENMedicareWage;

            private double _GENMedicareWithheld;

            private double _GENMedicareEmployerMatch;

            private double _GENFederalWage;

            private double _GENFederalWithheld;

            /// <summary>
            /// The Futa wage and taxable Futa wage are kept as separate values, so the class stores
            /// both amounts rather than computing the taxable one.
            /// </summary>
            private double _GENFutaWage;

            private double _GENTaxableFutaWage;

            private double _GENFutaLiability;

            private double _GENEIC;

            private double _GENAddlMedicareTax;

            private double _GENAddlMedicareWages;

            /// <summary>
            /// Employee ID and check date are strings passed straight through to their backing
            /// fields without trimming or checks.
            /// </summary>
            public string GENEmployeeID
            {
                get
                {
                    return this._GENEmployeeID;
                }
                set
                {
                    this._GENEmployeeID = value;
                }
                
            }

            public string GENCheckDate
            {
                get
                {
                    return this._GENCheckDate;
                }
                set
                {
                    this._GENCheckDate = value;
                }
                
            }


            /// <summary>
            /// Hours are a double, so fractional hours such as 37.5 are kept exactly as assigned.
            /// </summary>
            public double GENTotalHours
            {
                get
                {
                    return this._GENTotalHours;
                }
                set
                {
                    this._GENTotalHours = value;
                }
            }

            public double GENGrossPay
            {
                get
                {
                    return this._GENGrossPay;
                }
                set
                {
                    this._GENGrossPay = value;
                }
            }

            public double GENNetPay
            {
                get
                {
                    return this._GENNetPay;
                }
                set
                {
                    this._GENNetPay = value;
                }
            }

            public string GENPayPeriodStart
            {
                get
                {
                    return this._GENPayPeriodStart;
                }
                set
                {
                    this._GENPayPeriodStart = value;
                }
            }

            public string GENPayPeriodEnd
            {
                get
                {
                    return this._GENPayPeriodEnd;
                }
                set
                {
                    this._GENPayPeriodEnd = value;
                }
            }

            public double GENSocialWage
            {
                get
                {
                    return this._GENSocialWage;
                }
                set
                {
                    this._GENSocialWage = value;
                }
            }

            public double GENSocialWithheld
            {
                get
                {
                    return this._GENSocialWithheld;
                }
                set
                {
                    this._GENSocialWithheld = value;
                }
            }

            public double GENSocialEmployerMatch
            {
                get
                {
                    return this._GENSocialEmployerMatch;
                }
                set
                {
                    this._GENSocialEmployerMatch = value;
                }
            }

            public double GENSocialTips
            {
                get
                {
                    return this._GENSocialTips;
                }
                set
                {
                    this._GENSocialTips = value;
                }
            }

            public double GENMedicareWage
            {
                get
                {
                    return this._GENMedicareWage;
                }
                set
                {
                    this._GENMedicareWage = value;
                }
            }

            public double GENMedicareWithheld
            {
                get
                {
                    return this._GENMedicareWithheld;
                }
                set
                {
                    this._GENMedicareWithheld = value;
                }
            }

            public double GENMedicareEmployerMatch
            {
                get
                {
                    return this._GENMedicareEmployerMatch;
                }
                set
                {
                    this._GENMedicareEmployerMatch = value;
                }
            }

            /// <summary>
            /// Federal wage and federal withheld are independent values, and no withholding is
            /// computed from the wage here.
            /// </summary>
            public double GENFederalWage
            {
                get
                {
                    return this._GENFederalWage;
                }
                set
                {
                    this._GENFederalWage = value;
                }
            }

            public double GENFederalWithheld
            {
                get
                {
                    return this._GENFederalWithheld;
                }
                set
                {
                    this._GENFederalWithheld = value;
                }
            }
        }

        #endregion
    }
}
