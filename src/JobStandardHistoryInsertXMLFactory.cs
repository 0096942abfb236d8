using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sends a block of XML holding many job standard history rows to one stored procedure. It goes
    /// through the delete-factory path, which only executes the command and reads no rows back.
    /// </summary>
    internal sealed class JobStandardHistoryInsertXMLFactory : IDeleteFactory<string>
    {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// JobStandardHistoryInsertXMLFactory Constructor.
        /// </summary>
        public JobStandardHistoryInsertXMLFactory() { }

        /// <summary>
        /// Construct's the command to insert the JobStandardHistory records held in the given xml
        /// </summary>
        /// <param name="db">Database containing the command to construct its current cache and currency of data</param>
        /// <param name="xml">Xml holding the JobStandardHistory records to insert</param>
        /// <returns>The DbCommand that containing the command to insert the JobStandardHistory records</returns>
        public DbCommand ConstructDeleteCommand(Database db, string xml)
        {
            // The whole XML document is passed as one string parameter, so the rows are handled in
            // a single database call.
            DbCommand command = db.GetStoredProcCommand("InsertJobStandardHistoryXML");
            db.AddInParameter(command, "XML", DbType.String, xml);
            return command;
        }

        /// <summary>
        /// Maps the xml parameter to it's respective business entity property name
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>DB Parameter's Respective Property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";

                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
