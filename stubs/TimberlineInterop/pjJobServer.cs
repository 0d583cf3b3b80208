// Stand-in for Timberline's project management job COM server (Interop.pjJobServer, ProgID Timberline.pjComServer.pjJobProxy):
// a job's fields, kept in the company folder's PJM_MASTER_JOB table.
using System;
using System.Runtime.InteropServices;
using Mono.Data.Sqlite;
using Sage.Data.CRE.Transactional;

namespace Interop.pjJobServer
{
    /// <summary>
    /// A project management job: New or Load, set the fields, Save.
    /// </summary>
    public interface IpjJob
    {
        bool JobExists(string jobNumber);
        void New();
        void Load(string jobNumber);
        void Save();
        int PJIndex { get; }
        string Number { get; set; }
        string Description { get; set; }
        short Status { get; set; }
        string SecurityID { get; set; }
        string Type { get; set; }
        int Size { get; set; }
        string UnitDescription { get; set; }
        DateTime EstimatedStartDate { get; set; }
        DateTime EstimatedCompletionDate { get; set; }
        DateTime RevisedStartDate { get; set; }
        DateTime RevisedCompletionDate { get; set; }
        DateTime ActualStartDate { get; set; }
        DateTime ActualCompletionDate { get; set; }
        string Address1 { get; set; }
        string Address2 { get; set; }
        string City { get; set; }
        string State { get; set; }
        string PostalCode { get; set; }
        string Phone { get; set; }
        string Fax { get; set; }
        string MiscPhone { get; set; }
        string Scope { get; set; }
        bool DualJob { get; set; }
        bool UsePJChangeManagement { get; set; }
    }

    /// <summary>
    /// Locks the loaded job for a change.
    /// </summary>
    public interface ILockable
    {
        void Lock();
        void Unlock();
    }

    /// <summary>
    /// Releases the server's resources.
    /// </summary>
    public interface IDoFinalize
    {
        void DoFinalize();
    }

    /// <summary>
    /// The job proxy on one company folder. Saving a new job whose number exists, or a job locked by another proxy, fails
    /// with a COMException (the server's HRESULTs).
    /// </summary>
    public class pjJobProxy : IpjJob, ILockable, IDoFinalize
    {
        private const int RecordIsLocked = -2143026376;
        private const int RecordExists = -2143026375;
        private static readonly System.Collections.Generic.HashSet<string> _locked = new System.Collections.Generic.HashSet<string>();
        private static readonly string[] Fields = { "JID", "JNUM", "JDESC", "JSTATUS", "JSECID", "JTYPE", "JSIZE", "JUDESC", "JESTSDT", "JESTCDT", "JREVSDT", "JREVCDT", "JACTSDT", "JACTCDT", "JADDR1", "JADDR2", "JCITY", "JSTATE", "JZIP", "JSPHN", "JFPHN", "JPHN", "JSCOPE", "JDUAL", "JCOMETH" };
        private readonly CompanyDatabase _database;
        private readonly object[] _values = new object[Fields.Length];
        private string _loaded;
        private bool _lockedHere;

        public pjJobProxy(string companyDataFolder)
        {
            _database = CompanyDatabase.Open(companyDataFolder);
            New();
        }

        public bool JobExists(string jobNumber)
        {
            using (SqliteCommand command = _database.CreateCommand("SELECT COUNT(*) FROM PJM_MASTER_JOB WHERE JNUM = @n"))
            {
                command.Parameters.AddWithValue("@n", jobNumber);
                return Convert.ToInt64(command.ExecuteScalar()) > 0;
            }
        }

        public void New()
        {
            _loaded = null;
            for (int i = 0; i < Fields.Length; i++)
            {
                _values[i] = null;
            }
        }

        public void Load(string jobNumber)
        {
            using (SqliteCommand command = _database.CreateCommand("SELECT * FROM PJM_MASTER_JOB WHERE JNUM = @n"))
            {
                command.Parameters.AddWithValue("@n", jobNumber);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                    {
                        throw new COMException("No job " + jobNumber, unchecked((int)0x80040154));
                    }
                    for (int i = 0; i < Fields.Length; i++)
                    {
                        object value = reader[Fields[i]];
                        _values[i] = value is DBNull ? null : value;
                    }
                }
            }
            _loaded = jobNumber;
        }

        public void Save()
        {
            if (_loaded == null)
            {
                if (JobExists(Number))
                {
                    throw new COMException("The job exists.", RecordExists);
                }
                using (SqliteCommand command = _database.CreateCommand("SELECT IFNULL(MAX(JID), 0) + 1 FROM PJM_MASTER_JOB"))
                {
                    _values[0] = Convert.ToInt32(command.ExecuteScalar());
                }
                Execute("INSERT INTO PJM_MASTER_JOB (" + string.Join(", ", Fields) + ") VALUES (@" + string.Join(", @", Fields) + ")");
            }
            else
            {
                if (_locked.Contains(_loaded) && !_lockedHere)
                {
                    throw new COMException("The job is in use.", RecordIsLocked);
                }
                Execute("UPDATE PJM_MASTER_JOB SET " + string.Join(", ", Array.ConvertAll(Fields, f => f + " = @" + f)) + " WHERE JNUM = @loaded");
            }
            _loaded = Number;
        }

        private void Execute(string sql)
        {
            using (SqliteCommand command = _database.CreateCommand(sql))
            {
                for (int i = 0; i < Fields.Length; i++)
                {
                    command.Parameters.AddWithValue("@" + Fields[i], _values[i] ?? DBNull.Value);
                }
                command.Parameters.AddWithValue("@loaded", _loaded);
                command.ExecuteNonQuery();
            }
        }

        public void Lock()
        {
            lock (_locked)
            {
                if (!_locked.Add(_loaded))
                {
                    throw new COMException("The job is in use.", RecordIsLocked);
                }
                _lockedHere = true;
            }
        }

        public void Unlock()
        {
            lock (_locked)
            {
                _locked.Remove(_loaded);
                _lockedHere = false;
            }
        }

        public void DoFinalize()
        {
            if (_lockedHere)
            {
                Unlock();
            }
        }

        private T Get<T>(int field)
        {
            return _values[field] == null ? default(T) : (T)Convert.ChangeType(_values[field], typeof(T));
        }

        public int PJIndex { get { return Get<int>(0); } }
        public string Number { get { return Get<string>(1); } set { _values[1] = value; } }
        public string Description { get { return Get<string>(2); } set { _values[2] = value; } }
        public short Status { get { return Get<short>(3); } set { _values[3] = value; } }
        public string SecurityID { get { return Get<string>(4); } set { _values[4] = value; } }
        public string Type { get { return Get<string>(5); } set { _values[5] = value; } }
        public int Size { get { return Get<int>(6); } set { _values[6] = value; } }
        public string UnitDescription { get { return Get<string>(7); } set { _values[7] = value; } }
        public DateTime EstimatedStartDate { get { return Get<DateTime>(8); } set { _values[8] = value; } }
        public DateTime EstimatedCompletionDate { get { return Get<DateTime>(9); } set { _values[9] = value; } }
        public DateTime RevisedStartDate { get { return Get<DateTime>(10); } set { _values[10] = value; } }
        public DateTime RevisedCompletionDate { get { return Get<DateTime>(11); } set { _values[11] = value; } }
        public DateTime ActualStartDate { get { return Get<DateTime>(12); } set { _values[12] = value; } }
        public DateTime ActualCompletionDate { get { return Get<DateTime>(13); } set { _values[13] = value; } }
        public string Address1 { get { return Get<string>(14); } set { _values[14] = value; } }
        public string Address2 { get { return Get<string>(15); } set { _values[15] = value; } }
        public string City { get { return Get<string>(16); } set { _values[16] = value; } }
        public string State { get { return Get<string>(17); } set { _values[17] = value; } }
        public string PostalCode { get { return Get<string>(18); } set { _values[18] = value; } }
        public string Phone { get { return Get<string>(19); } set { _values[19] = value; } }
        public string Fax { get { return Get<string>(20); } set { _values[20] = value; } }
        public string MiscPhone { get { return Get<string>(21); } set { _values[21] = value; } }
        public string Scope { get { return Get<string>(22); } set { _values[22] = value; } }
        public bool DualJob { get { return Get<bool>(23); } set { _values[23] = value; } }
        public bool UsePJChangeManagement { get { return Get<bool>(24); } set { _values[24] = value; } }
    }
}
