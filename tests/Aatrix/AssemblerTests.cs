/*
 * Checks the Aatrix record generator's tab-separated output in three ways: the field positions in
 * a CMP record, the leading declarator of every record type, and the consecutive layout of the ROE
 * insurable earnings fields.
 */
using System;
using System.Linq;
using Sage.STO.AatrixIntegration;
using Sage.STO.AatrixIntegration.Assemblers;
using Xunit;

namespace Enterprise.Tests.Aatrix
{
    public class AssemblerTests
    {
        [Fact]
        public void CmpRecordCarriesTheValuesTheGeneratorSets()
        {
            var map = new CMPMap();
            map.SetData(eCMP.NAME_LINE1, "Acme Builders");
            map.SetData(eCMP.STATE, "CA");
            map.SetData(eCMP.ZipCode, "94105");
            map.SetData(eCMP.FEIN, "123456789");
            map.SetData(eCMP.NUMBER_EMPLOYEES, "3");

            string[] fields = Assembler.GenerateRecordFile(Assembler.eRecordType.CMP, map).Split('\t');

            // Unset fields come out as empty strings, so with blanks in between, STATE lands at
            // index 6 and ZipCode at index 9.
            Assert.Equal(new[] { "CMP", "Acme Builders", "", "", "", "", "CA", "", "", "94105" }, fields.Take(10));
            Assert.Equal("123456789", fields[20]);
            Assert.Equal("3", fields[28]);
            Assert.Equal(39, fields.Length);
        }

        [Fact]
        public void EveryRecordTypeStartsWithItsDeclarator()
        {
            foreach (Assembler.eRecordType recordType in Enum.GetValues(typeof(Assembler.eRecordType)))
                Assert.StartsWith(recordType.ToString(), Assembler.GenerateRecordFile(recordType, new AssemblerMap()));
        }

        [Fact]
        public void RoeInsurableEarningsFollowInPayPeriodOrder()
        {
            var map = new ROEMap();
            map.SetData(eROE.INSURABLE_EARNINGS52, "900.00");
            map.SetData(eROE.INSURABLE_EARNINGS52 + 1, "800.00");
            map.SetData(eROE.INSURABLE_EARNINGS52 + 52, "100.00");

            string[] fields = Assembler.GenerateRecordFile(Assembler.eRecordType.ROE, map).Split('\t');

            // The earnings fields follow enum order from index 13: offset n from
            // INSURABLE_EARNINGS52 lands at 13 + n, so +1 goes to 14 and +52 goes to 65.
            Assert.Equal(new[] { "900.00", "800.00" }, fields.Skip(13).Take(2));
            Assert.Equal("100.00", fields[65]);
        }
    }
}
