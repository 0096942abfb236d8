/*
 * Builds a command for the InsertJobStandardEntriesXML stored procedure, passing the given string
 * unchanged as its single XML parameter. The class is exposed through IDeleteFactory<string>, so
 * ConstructDeleteCommand is the method that builds it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class JobStandardEntriesInsertXML : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, string xml)
        {
            var dbCommand = db.GetStoredProcCommand("InsertJobStandardEntriesXML");
            // The XML arrives as a plain String value; nothing here parses or validates it before
            // it reaches the procedure.
            db.AddInParameter(dbCommand, "XML", DbType.String, xml);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only XML, the parameter's own name, maps; any other spelling throws.
                case "XML":
                    return "XML";
                
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }
}
