using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Constructs DbCommands for inserting JobElementFactors from XML.
    /// </summary>
    internal sealed class JobElementFactorsInsertXMLFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// Builds a database command object for the InsertJobElementFactorsXML stored procedure
        /// in order to insert JobElementFactors.
        /// </summary>
        /// <param name="db">database object on which to ExecuteStoredProcedure  </param> .
        /// <param name="xml"></param>
        public DbCommand ConstructDeleteCommand(Database db, string xml) {
            // Sends the whole XML document as a single string parameter; the procedure parses and
            // inserts the rows.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertJobElementFactorsXML");
            db.AddInParameter(dbCommand, "XML", DbType.String, xml);
            return dbCommand;
        }
        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        /// <param name="dbParameter">the name of the DB Parameter to be mapped to the JobElementFactors</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            if (dbParameter == "XML")
                return "XML";
            else
                throw new ArgumentException(dbParameter);
        }
        
    }
}
