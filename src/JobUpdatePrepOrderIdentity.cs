using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds the arguments for JobUpdatePrepOrderFactory. The property names are lower camel case
    /// and used as they are.
    /// </summary>
    internal class JobUpdatePrepOrderIdentity
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public JobUpdatePrepOrderIdentity()
        {
        }

        /// <summary>
        /// Property to set and get Xml data.
        /// </summary>
        public String jobXML { get; set; }
        /// <summary>
        /// Property to set and get PriorityID
        /// </summary>
        public Int32? priorityID { get; set; }
    }
}
