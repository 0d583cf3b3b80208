/*
 * Holds a named connection with a displayable and a full connection string, checking at
 * construction that none is null or empty.
 */
using System;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.CloudConnector.Integration.Interfaces.DataContracts
{
    [DataContract]
    public class Connection
    {
        /// <summary>
        /// The private fields, not the properties, are the data members, so the serializer fills
        /// them directly without running the constructor or its checks.
        /// </summary>
        [DataMember]
        private string _name;

        [DataMember]
        private string _displayableConnectionInformation;

        [DataMember]
        private string _connectionInformation;

        public Connection(string name, string displayableConnectionInformation, string connectionInformation)
        {
            // Each failure throws ArgumentException with the argument's name as its message, not
            // as its parameter name.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("name");
            if (string.IsNullOrEmpty(displayableConnectionInformation))
                throw new ArgumentException("displayableConnectionInformation");
            if (string.IsNullOrEmpty(connectionInformation))
                throw new ArgumentException("connectionInformation");

            _name = name;
            _displayableConnectionInformation = displayableConnectionInformation;
            _connectionInformation = connectionInformation;
        }

        /// <summary>
        /// The setters skip the constructor's checks, so null or empty values can be assigned
        /// later.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DisplayableConnectionInformation
        {
            get { return _displayableConnectionInformation; }
            set { _displayableConnectionInformation = value; }
        }

        public string ConnectionInformation
        {
            get { return _connectionInformation; }
            set { _connectionInformation = value; }
        }
    }
}
