/*
 * KNXConnectionIdentity is a plain holder for a connection's Guid, name and two Edi strings, set
 * through its constructors or properties. No other logic is kept here.
 */
using System;

namespace COM
{
    public class KNXConnectionIdentity
    {
        private System.Guid id;
        public System.Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string ediParameters;
        public string EdiParameters
        {
            get { return ediParameters; }
            set { ediParameters = value; }
        }

        private string ediGuid;
        public string EdiGuid
        {
            get { return ediGuid; }
            set { ediGuid = value; }
        }

        /// <summary>
        /// A new identity gets a fresh Guid and empty strings, so none of the text properties
        /// starts out null.
        /// </summary>
        public KNXConnectionIdentity()
        {
            Id = Guid.NewGuid();
            EdiParameters = "";
            EdiGuid = "";
            Name = "";
        }

        /// <summary>
        /// Note the argument order, with ediGuid before ediParameters. A new Guid is generated on
        /// each call.
        /// </summary>
        public KNXConnectionIdentity(string name, string ediGuid, string ediParameters)
        {
            Id = Guid.NewGuid();
            Name = name;
            EdiParameters = ediParameters;
            EdiGuid = ediGuid;
        }

        /// <summary>
        /// The given Guid is kept as is, so an existing Id can be carried over rather than a new
        /// one made.
        /// </summary>
        public KNXConnectionIdentity(Guid guid, string name, string ediGuid, string ediParameters)
        {
            Id = guid;
            Name = name;
            EdiParameters = ediParameters;
            EdiGuid = ediGuid;
        }
    }
}
