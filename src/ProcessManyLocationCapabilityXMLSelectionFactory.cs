// ReSharper disable once CheckNamespace
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Summary for the Process Many Location Capability XML Db SelectFactory class
    /// </summary>
    internal sealed class ProcessManyLocationCapabilityXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a SQL SELECT or stored procedure command using the provided parameters
        /// </summary>
        /// <param name="db">The target database</param>
        /// <param name="itemXML">The XML holding the location capability items to be processed</param>
        /// <returns>A database command containing the required statement</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The XML is passed as a DbType.String, which ADO.NET sends as nvarchar.
            var dbCommand = db.GetStoredProcCommand("ProcessManyLocationCapabilityXML");
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
        }

        /// <summary>
        /// Maps a database parameter to a business entity property, this simple implementation assumes that the names match.
        /// </summary>
        /// <param name="dbParameter">The database parameter name which feeds the values for this business entity</param>
        /// <returns>The business entity property name which corresponds to the database parameter name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the parameter name XML can be mapped.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, this throws with the bare parameter name as the
                    // message and no resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
