/*
 * Builds the "DeleteJobWorksheetMessage" stored procedure command, keyed only by the message ID.
 * The repository's Remove passes it to the base Remove and, on a SqlException, to
 * HandleSqlException as the name mapper.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class JobWorksheetMessageDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members

        public DbCommand ConstructDeleteCommand(Database db, long jobWorksheetMessageID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteJobWorksheetMessage");


            // Only the ID is sent; no other field of the message takes part in a delete.
            db.AddInParameter(command, "jobWorksheetMessageID", DbType.Int64, jobWorksheetMessageID);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The single known parameter maps to itself, and any other name throws
                // ArgumentException.
                case "jobWorksheetMessageID": return "jobWorksheetMessageID";
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
