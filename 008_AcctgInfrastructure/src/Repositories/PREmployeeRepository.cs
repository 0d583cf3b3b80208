/*
 * Reads payroll employee records from a keyed record file and returns them as PREmployee objects.
 * OpenSession must run first to set the data folder and file number; while the file number is 0,
 * every read returns an empty list or null. The list reads fill in ACA coverage, premium share and
 * safe-harbor values left at their placeholder values from the given master settings. The two
 * code-list methods return the master settings lists with "Default" added at the front.
 */
using System;
using System.Collections.Generic;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE.Transactional;
using DataFolder = Sage.Data.CRE.Transactional.DataFolder;

namespace Sage.CRE300.AcctgInfrastructure.Repositories
{
    public class PREmployeeRepository : RepositoryBase<PREmployee, string>, IPREmployeeRepository
    {
        private const string QName = "Sage.CRE300.AcctgInfrastructure.Repositories.PREmployeeRepository";
        private const int RecordNum = 1;

        private PREmployeeDataMapper _dataMapper;

        private PREmployeeDataMapper DataMapper
        {
            // Created on first use, then reused for every record read by this instance.
            get { return _dataMapper ?? (_dataMapper = new PREmployeeDataMapper()); }
        }

        #region IPREmployeeRepository Members

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public IEnumerable<PREmployee> GetEmployees(PRMasterSettings defaultSettings)
        {
            // Uses the settings' CurrentYear, or the clock's year when it is null, and leaves out
            // employees the filter below excludes.
            return GetEmployees(defaultSettings, defaultSettings.CurrentYear.GetValueOrDefault(DateTime.Now).Year, false);
        }

        public IEnumerable<PREmployee> GetEmployees(PRMasterSettings defaultSettings, int selectedYear, bool includeTerminated)
        {
            var empList = new List<PREmployee>();
            if (_fileNum != 0)
            {
                var empRec = new GenericRecord<PREmployee>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PREmployee() };
                bool ok = empRec.FetchFirst(0);
                while (ok)
                {
                    // Despite the name, this is true only when the employee has no termination
                    // date.
                    bool terminatedAlways = empRec.Data.TerminationDate == null;
                    bool terminatedSometimes = empRec.Data.TerminationDate != null;
                    bool terminatedOrgProgInCurrentYear = (empRec.Data.TerminationDate ?? DateTime.Now).Year >= selectedYear;
                    bool rehiredInCurrentYear = empRec.Data.RehireDate != null;
                    // Lifted comparison of nullable dates, so this is false if either date is
                    // null.
                    bool rehiredAtEndOfCurrentYear = (empRec.Data.RehireDate > empRec.Data.TerminationDate);
                    bool rehireBeforeEndOfCurrentYear = (empRec.Data.RehireDate ?? DateTime.Now).Year <= selectedYear;

                    // An employee is kept if includeTerminated is set, or has no termination date,
                    // or was terminated in or after selectedYear, or was rehired after termination
                    // in or before selectedYear. For example, with selectedYear Y, termination in
                    // Y-2 and rehire in Y-1, the last case applies and the employee is kept.
                    if (includeTerminated || terminatedAlways || 
                        (terminatedSometimes && 
                            (terminatedOrgProgInCurrentYear || 
                            (rehiredInCurrentYear && rehiredAtEndOfCurrentYear != false && rehireBeforeEndOfCurrentYear != false))))
                    {
                        empList.Add(empRec.Data);
                        // A value of 1 is treated as unset and replaced by the master default. The
                        // same holds for a zero premium share and a safe-harbor value of 1 below.
                        if (empRec.Data.ACACoverageCode == 1)
                            empRec.Data.ACACoverageCode = defaultSettings.ACACoverageCode;

                        if (empRec.Data.ACAPremiumShare.Equals(0))
                            empRec.Data.ACAPremiumShare = defaultSettings.ACAPremiumShare;

                        if (empRec.Data.ACASafeHarborCode == 1)
                            empRec.Data.ACASafeHarborCode = defaultSettings.ACASafeHarborCode;
                    }
                    // Gives each record a fresh object, so the one already in the list is not
                    // refilled by the next fetch.
                    empRec.Data = new PREmployee();
                    ok = empRec.FetchNext(0);
                }
            }
            return empList;
        }

        public IEnumerable<PREmployee> GetEmployee(PRMasterSettings defaultSettings, string employeeID)
        {
            var empList = new List<PREmployee>();
            if (_fileNum != 0)
            {
                // Looks up by the Employee field and returns a list of at most one employee, with
                // the same defaults applied.
                var empRec = new GenericRecord<PREmployee>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PREmployee() { Employee = employeeID } };
                var ok = empRec.FetchEQ(0, false);
                if (ok)
                {
                    empList.Add(empRec.Data);
                    if (empRec.Data.ACACoverageCode == 1)
                        empRec.Data.ACACoverageCode = defaultSettings.ACACoverageCode;

                    if (empRec.Data.ACAPremiumShare.Equals(0))
                        empRec.Data.ACAPremiumShare = defaultSettings.ACAPremiumShare;

                    if (empRec.Data.ACASafeHarborCode == 1)
                        empRec.Data.ACASafeHarborCode = defaultSettings.ACASafeHarborCode;
                }
            }
            return empList;
        }

        public List<string> GetEmployeeACACoverageCodes()
        {
            var repository = new PRMasterSettingsRepository();
            var employeeCodeAssignments = repository.GetMasterACACoverageCodes();
            // Puts "Default" at index 0, so the master codes shift up by one position.
            employeeCodeAssignments.Insert(0, "Default");
            return employeeCodeAssignments;
        }


        public List<string> GetEmployeeACASafeHarborCodes()
        {
            var repository = new PRMasterSettingsRepository();
            var employeeCodeAssignments = repository.GetMasterACASafeHarborCodes();
            employeeCodeAssignments.Insert(0, "Default");
            return employeeCodeAssignments;
        }


        public override PREmployee Get(string key)
        {
            if (_fileNum != 0)
            {
                // Unlike GetEmployee, this keys on PrimaryKey, applies no ACA defaults, and
                // returns null when not found.
                var recPR = new GenericRecord<PREmployee>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PREmployee() { PrimaryKey = key } };
                if (recPR.FetchEQ(0, false))
                {
                    recPR.Data.RepositoryQualifiedName = QName;
                    return recPR.Data;
                }
            }
            return null;
        }

        #endregion

        #region IRepository Members

        public override string QualifiedName
        {
            get
            {
                return QName;
            }
        }

        #endregion
    }
}
