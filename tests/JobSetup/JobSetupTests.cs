/*
 * Each test builds a JCJobSetupViewModel or a JobCostSetupViewModel on two repositories opened
 * over the same master file. It drives the view model's menu options, pages and save command, then
 * checks the result in the view model or directly in JCM_MASTER_JOB through Stored. xUnit makes a
 * new instance for each test, so the constructor gives every test its own folder, session and two
 * seeded jobs. Pages and menu options are reached by index, so the tests depend on the order in
 * which the view model builds them.
 */
using System;
using System.Linq;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingUI.JC;
using Sage.CRE300.AccountingUI.Setup;
using Sage.CRE300.AcctgInfrastructure.Repositories;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Xunit;

namespace Enterprise.Tests.JobSetup
{
    /// <summary>
    /// The job setup and the job cost setup prototype through their view models, built as their launchers build them,
    /// on a JC master file with the open job 100 and the closed job 200.
    /// </summary>
    public class JobSetupTests
    {
        /// <summary>
        /// A new folder per instance keeps each test's data apart from the others.
        /// </summary>
        private readonly string _folder = TestFolders.NewFolder();
        private readonly JobAllFieldsRepository _allFields = new JobAllFieldsRepository();
        private readonly JobListFieldsRepository _listFields = new JobListFieldsRepository();

        public JobSetupTests()
        {
            CRESessionFactory.SetCRESession(new CRESession(_folder, "anna", ""));
            // Both repositories share the one handle to Master.JCM, so the job list and the full
            // job record read the same file.
            short jcm = DataFileHandles.Open(_folder, "Master.JCM");
            _allFields.OpenSession(_folder, jcm);
            _listFields.OpenSession(_folder, jcm);
            // Only the status 1 job is expected in the select lists below.
            _allFields.Add(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 });
            _allFields.Add(new JobAllFields { Job = "200", Description = "Old Mill", Status = 3 });
        }

        /// <summary>
        /// InitializeModel is called before any test reads MenuOptions or PageViews.
        /// </summary>
        private JCJobSetupViewModel NewJobSetup()
        {
            var viewModel = new JCJobSetupViewModel(_allFields, _listFields);
            viewModel.InitializeModel();
            return viewModel;
        }

        /// <summary>
        /// Returns the first value of the query as a string; callers join several columns with ||
        /// '|' so one call checks several fields, e.g. JCITY, JOEST and JRTNPCT read back as
        /// "Reno|25000.0|10.0".
        /// </summary>
        private string Stored(string columns, string job)
        {
            return Convert.ToString(TestData.Scalar(_folder, "SELECT " + columns + " FROM JCM_MASTER_JOB WHERE JOB = '" + job + "'"));
        }

        [Fact]
        public void SelectedJobIsLoadedOnEveryPage()
        {
            var viewModel = NewJobSetup();
            var select = (JCJobSetupSelectJobViewModel)viewModel.MenuOptions[0];
            bool switched = false;
            // The callback records that choosing a job asks for a switch to the content view.
            viewModel.SwitchToContentView = () => switched = true;

            // The status 3 job 200 is not listed.
            Assert.Equal(new[] { "100" }, select.Jobs.Select(j => j.Job));
            select.SelectedJob = select.Jobs[0];
            select.ChangeToSelectedJob();

            Assert.True(viewModel.IsLoaded && switched);
            Assert.Equal("Main Street (100)", viewModel.Title);
            // Pages are read by index: 0 is general, 1 status, 2 billing info and 9 estimate
            // totals, out of 23 in all.
            Assert.Equal(23, viewModel.PageViews.Count);
            Assert.Equal("Main Street", ((JCJobSetupGeneralPageViewModel)viewModel.PageViews[0]).Description);
            Assert.Equal((short)1, ((JCJobSetupStatusPageViewModel)viewModel.PageViews[1]).Status);
        }

        [Fact]
        public void NewJobIsAddedToTheMasterFile()
        {
            var viewModel = NewJobSetup();
            var select = (JCJobSetupSelectJobViewModel)viewModel.MenuOptions[0];
            select.SelectedJob = select.Jobs[0];
            select.ChangeToSelectedJob();

            ((JCJobSetupNewJobViewModel)viewModel.MenuOptions[1]).NewJobCommand.Execute(null);
            // New job clears the loaded job, so the general page starts with no job ID.
            Assert.False(viewModel.IsLoaded);
            var general = (JCJobSetupGeneralPageViewModel)viewModel.PageViews[0];
            Assert.Null(general.Job);
            general.Job = "300";
            general.Description = "Depot";
            ((JCJobSetupBillingInfoPageViewModel)viewModel.PageViews[2]).ARCustomer = "C1";
            // Saving adds job 300 and loads it: the select list picks it up and the loaded flag
            // comes back.
            viewModel.SaveCommand.Execute(null);

            // JOSTAMP must hold the session user set in the constructor.
            Assert.Equal("Depot|C1|anna", Stored("JDESC || '|' || JARCUST || '|' || JOSTAMP", "300"));
            // Job 100, which was loaded before New job, is left as it was.
            Assert.Equal("Main Street", Stored("JDESC", "100"));
            Assert.True(viewModel.IsLoaded);
            Assert.Equal(new[] { "100", "300" }, select.Jobs.Select(j => j.Job));
        }

        [Fact]
        public void NewJobWithoutAnIDIsNotAddedAndStaysNew()
        {
            var viewModel = NewJobSetup();
            var general = (JCJobSetupGeneralPageViewModel)viewModel.PageViews[0];
            general.Description = "Depot";
            // Without a job ID the save adds nothing: the page keeps what was entered, and the
            // table still holds only the two seeded jobs.
            viewModel.SaveCommand.Execute(null);

            Assert.False(viewModel.IsLoaded);
            Assert.Equal("Depot", general.Description);
            Assert.Equal("2", Convert.ToString(TestData.Scalar(_folder, "SELECT COUNT(*) FROM JCM_MASTER_JOB")));
        }

        [Fact]
        public void ChangesAcrossPagesAreSavedUnlessTheJobChangedMeanwhile()
        {
            var viewModel = NewJobSetup();
            // Loading by job ID takes the place of picking the job in the select list.
            viewModel.Load("100");
            ((JCJobSetupGeneralPageViewModel)viewModel.PageViews[0]).City = "Reno";
            ((JCJobSetupEstimateTotalsPageViewModel)viewModel.PageViews[9]).OriginalEstimate = 25000;
            ((JCJobSetupBillingInfoPageViewModel)viewModel.PageViews[2]).RetainagePercentJRTNPCT = 10;
            // Edits on three pages go out to the same row in one save.
            viewModel.SaveCommand.Execute(null);
            Assert.Equal("Reno|25000.0|10.0", Stored("JCITY || '|' || JOEST || '|' || JRTNPCT", "100"));

            ((JCJobSetupGeneralPageViewModel)viewModel.PageViews[0]).City = "Elko";
            // A second save of the same loaded job must succeed, so the first save does not leave
            // the view model in conflict with the row.
            viewModel.SaveCommand.Execute(null);
            Assert.Equal("Elko", Stored("JCITY", "100"));

            // Changing JTSTAMP behind the view model makes the next save a conflict: it throws
            // DataConflictWithObjectException, and the stored city stays Elko.
            using (var command = CompanyDatabase.Open(_folder).CreateCommand("UPDATE JCM_MASTER_JOB SET JTSTAMP = '2001-01-01 01:01:01'"))
            {
                command.ExecuteNonQuery();
            }
            ((JCJobSetupGeneralPageViewModel)viewModel.PageViews[0]).City = "Ely";
            Assert.Throws<DataConflictWithObjectException>(() => viewModel.SaveCommand.Execute(null));
            Assert.Equal("Elko", Stored("JCITY", "100"));
        }

        [Fact]
        public void JobCostSetupPrototypeLoadsTheSelectedJobAndSwitchesItsView()
        {
            var viewModel = new JobCostSetupViewModel(_allFields, _listFields);
            viewModel.InitializeModel();
            var select = (JobCostSetupSelectJobViewModel)viewModel.MenuOptions[0];

            // Here, setting SelectedJob alone loads the job; no ChangeToSelectedJob call is made.
            select.SelectedJob = select.Jobs.Single();
            Assert.True(viewModel.JobIsLoaded);
            Assert.Equal("Main Street (100)", viewModel.Title);
            Assert.Equal("100", ((JobCostSetupGeneralPageViewModel)viewModel.PageViews[0]).Job);

            var view = (SetupViewOptionsViewModel)viewModel.MenuOptions[2];
            // Choosing the second content view option makes the tiled view current; it shows the
            // view model's own PageViews collection of three pages, not a copy.
            view.CurrentContentView = view.ViewContentOptions[1];
            var tiled = (SetupTiledContentViewModel)viewModel.CurrentContentView;
            Assert.Equal("Tiled", tiled.Name);
            Assert.Same(viewModel.PageViews, tiled.PageViews);
            Assert.Equal(3, tiled.PageViews.Count);
        }
    }
}
