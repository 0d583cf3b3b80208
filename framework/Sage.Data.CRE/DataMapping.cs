using System;
using System.Collections.Generic;

namespace Sage.Data.CRE
{
    /// <summary>
    /// Maps an object to the fields of a data file record: the record API reads and writes objects through it.
    /// </summary>
    public interface IDataMapper
    {
        void BeginLoadData(object dataObject);

        void EndLoadData(object dataObject);

        /// <summary>
        /// The field names the mapper reads and writes.
        /// </summary>
        IEnumerable<string> GetFields();

        /// <summary>
        /// The field names of a key, in order; throws for a key the mapper does not know.
        /// </summary>
        IEnumerable<string> GetKeyFields(int keyNum);

        void SetField(object dataObject, string fieldName, object value);

        object GetField(object dataObject, string fieldName);
    }

    /// <summary>
    /// An object told before and after a record is loaded into it.
    /// </summary>
    public interface INotifyLoadData
    {
        void BeginLoadData();

        void EndLoadData();
    }

    /// <summary>
    /// A write refused because the record changed (or went) since it was read.
    /// </summary>
    public class DataConflictWithObjectException : Exception
    {
        public DataConflictWithObjectException(string message, object currentObject)
            : base(message)
        {
        }
    }
}
