/*
 * Describes a sub-job of a job as a serialized contract of identifiers, name, description and
 * status, with extension data kept for round trips and a copy constructor that copies every member
 * and then applies property tuples declared on SubJob.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/2011/11", Name = "SubJobContract")]
    public class SubJob : IExtensibleDataObject
    {
        public SubJob(string jobUniqueIdentifier, string uniqueIdentifier, string name, string description, string status)
        {
            JobUniqueIdentifier = jobUniqueIdentifier;
            UniqueIdentifier    = uniqueIdentifier;
            Name                = name;
            Description         = description;
            Status              = status;
        }

        /// <summary>
        /// No base constructor is involved, so all overrides must come from tuples whose property
        /// is declared on SubJob; others are ignored.
        /// </summary>
        public SubJob(SubJob source, IEnumerable<Utils.PropertyTuple> propertyTuples)
        {
            JobUniqueIdentifier = source.JobUniqueIdentifier;
            UniqueIdentifier    = source.UniqueIdentifier;
            Name                = source.Name;
            Description         = source.Description;
            Status              = source.Status;
            // Shared with the source by reference.
            ExtensionData       = source.ExtensionData;
			
			var properties      = propertyTuples.Where(x => x.Item1.DeclaringType == typeof(SubJob));
			foreach (var property in properties)
			{
				property.Item1.SetValue(this, property.Item2, null);
			}
        }

         /// <summary>
         /// The two identifiers are required on deserialization; Name, Description and Status may
         /// be absent and then stay null.
         /// </summary>
         [DataMember(Name = "JobUniqueIdentifier", IsRequired = true, Order = 0)]
        public string JobUniqueIdentifier { get; protected set; }

        [DataMember(Name = "UniqueIdentifier", IsRequired = true, Order = 1)]
        public string UniqueIdentifier { get; protected set; }

        [DataMember(Name = "Name", Order = 2)]
        public string Name { get; protected set; }

        [DataMember(Name = "Description", Order = 3)]
        public string Description { get; protected set; }

        [DataMember(Name = "Status", Order = 4)]
        public string Status { get; protected set; }
        
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
