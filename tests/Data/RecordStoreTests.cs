/*
 * Each test opens a group repository on a new folder with the System.PRS handle from
 * DataFileHandles. It then checks add and lookup, the ordered walk of a group's items, duplicate
 * refusal, update of a removed record, and rollback. Keys compare without regard to case: a
 * lower-case lookup finds an upper-case key, and a lower-case add collides with one.
 */
using System;
using System.Data;
using System.Linq;
using Sage.CRE300.Accounting;
using Sage.CRE300.Accounting.Domain;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The record API on a real company folder, through 002's Aatrix group repository.
    /// </summary>
    public class RecordStoreTests
    {
        /// <summary>
        /// A new folder on every call keeps the tests from seeing each other's records.
        /// </summary>
        private static PRSystemRepository Open()
        {
            string folder = TestFolders.NewFolder();
            PRSystemRepository repository = new PRSystemRepository();
            repository.OpenSession(folder, DataFileHandles.Open(folder, "System.PRS"));
            return repository;
        }

        [Fact]
        public void AddedGroupIsReadBackByKeyIgnoringCase()
        {
            PRSystemRepository repository = Open();
            repository.Add(new PRAatrixGroup { AatrixGroupId = "FED", GroupDescription = "Federal", AatrixTaxCode = 1104, GroupIsActive = true });

            // The group was added as FED, and the lower-case key still finds it.
            IPRAatrixGroup group = repository.GetAatrixGroup("fed");

            Assert.Equal("Federal", group.GroupDescription);
            // The tax code set as 1104 reads back as a ushort.
            Assert.Equal((ushort)1104, group.AatrixTaxCode);
            // A longer key that only starts with an existing one gives null, so lookup is by whole
            // key, not prefix.
            Assert.Null(repository.GetAatrixGroup("FEDX"));
        }

        [Fact]
        public void GroupItemsAreWalkedInKeyOrderWithinTheGroup()
        {
            PRSystemRepository repository = Open();
            // Items are added out of key order. G0/Z and G2/A sort just before and after group G1,
            // so they test the group's bounds.
            foreach (string key in new[] { "G1/B", "G2/A", "G1/A", "G0/Z" })
            {
                repository.Add(new PRAatrixGroupItem { AatrixGroupId = key.Split('/')[0], PRItemId = key.Split('/')[1] });
            }

            // Only G1's items come back, ordered A then B, although B was added first.
            Assert.Equal(new[] { "A", "B" }, repository.GetAatrixGroupItems("G1").Select(i => i.PRItemId));
        }

        [Fact]
        public void DuplicateKeyIsRefused()
        {
            PRSystemRepository repository = Open();
            repository.Add(new PRAatrixGroup { AatrixGroupId = "ST" });

            // "st" equals the stored "ST" when case is ignored, so the add throws
            // ConstraintException.
            Assert.Throws<ConstraintException>(() => repository.Add(new PRAatrixGroup { AatrixGroupId = "st" }));
        }

        [Fact]
        public void UpdateOfAGroupDeletedMeanwhileIsRefused()
        {
            PRSystemRepository repository = Open();
            repository.Add(new PRAatrixGroup { AatrixGroupId = "LOC" });
            // mine keeps the record as read before the delete. The removal uses a separate object
            // that carries only the key.
            PRAatrixGroup mine = (PRAatrixGroup)repository.GetAatrixGroup("LOC");
            repository.Remove(new PRAatrixGroup { AatrixGroupId = "LOC" });

            mine.GroupDescription = "Local";
            // The update finds its record gone and throws DataConflictWithObjectException, rather
            // than writing it back.
            Assert.Throws<DataConflictWithObjectException>(() => repository.Update(mine));
        }

        [Fact]
        public void RolledBackTransactionLeavesNothingAndRefusesASecond()
        {
            PRSystemRepository repository = Open();
            // The transaction is opened before the add, so the add falls inside it.
            XioTransaction transaction = new XioTransaction(0, repository.GetDataFolder());
            repository.Add(new PRAatrixGroup { AatrixGroupId = "FED" });

            // While one transaction is open on the folder, a second throws
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new XioTransaction(0, repository.GetDataFolder()));
            transaction.Rollback();
            // After rollback the group added inside the transaction is gone.
            Assert.Null(repository.GetAatrixGroup("FED"));
        }
    }
}
