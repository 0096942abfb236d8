using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Bravenor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary> 
    /// SelectionFactory for updating Samples InitialMass 
    /// </summary>
    internal sealed class UpdateSampleInitialMassXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary> 
        /// Constructs a selection command for updating Sample's InitialMass.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string xml)
        {
            // The whole update travels as one XML string parameter; its shape is defined by the
            // stored procedure.
            var cmd = db.GetStoredProcCommand("UpdateSampleInitialMassXML");
            db.AddInParameter(cmd, "XML", DbType.String, xml);
            return cmd;
        }

        /// <summary> 
        /// Interface method implementation. Transform database column name
        /// to business entity propert name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command parameter is named XML, and the switch compares case-sensitively, so both
            // XML and lowercase xml are listed.
            switch (dbParameter)
            {
                case "XML":
                case "xml":
                    return "XML";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
