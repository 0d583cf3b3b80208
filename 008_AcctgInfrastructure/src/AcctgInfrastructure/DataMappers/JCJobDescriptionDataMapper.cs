/*
 * Maps the columns JOB and JDESC to the Job and Description properties of a JCJobDescription
 * through the IDataMapper members. GetFields lists the names that SetField and GetField recognize,
 * and GetKeyFields gives JOB as key 0. BeginLoadData and EndLoadData pass through to any object
 * that implements INotifyLoadData.
 */
using System;
using Sage.CRE300.AccountingCore.Entities;
using Sage.Data.CRE;
using System.Collections.Generic;

namespace Sage.CRE300.AcctgInfrastructure.DataMappers
{
    public class JCJobDescriptionDataMapper : IDataMapper
    {
        #region IDataMapper Members

        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData, including null, are skipped without
            // error.
            var obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            var obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.EndLoadData();
        }

        public System.Collections.Generic.IEnumerable<string> GetFields()
        {
            // A new list is built on each call, so a caller that changes it does not affect later
            // calls.
            return (new List<string>()
                {
                    "JOB",
					"JDESC"
                });
        }

        public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
        {
            var list = new System.Collections.Generic.List<string>();
            switch (keyNum)
            {
                case 0:
                    list.Add("JOB");
                    break;
                // Any key number other than 0 throws NotImplementedException.
                default:
                    throw new NotImplementedException();
            }
            return list;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            var obj = dataObject as JCJobDescription;
            // A null or non-JCJobDescription object leaves everything unchanged, as does an
            // unrecognized field name. A value that is not a string throws InvalidCastException.
            if (obj == null)
                return;
            switch (fieldName)
            {
                case "JOB":
                    obj.Job = (string)value;
                    break;
                case "JDESC":
                    obj.Description = (string)value;
                    break;
                default:
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var obj = dataObject as JCJobDescription;
            object result = null;
            // A wrong object type, an unknown name and a field holding null all give the same null
            // result.
            if (obj == null)
                return result;
            switch (fieldName)
            {
                case "JOB":
                    result = obj.Job;
                    break;
                case "JDESC":
                    result = obj.Description;
                    break;
                default:
                    break;
            }
            return result;
        }

        #endregion
    }
}
