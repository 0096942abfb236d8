/*
 * Builds the "GetJobWorksheetMessageByJobWorksheetMessageID" stored procedure command with the ID
 * as its only Int64 input, and maps that parameter name for error reporting. The repository's
 * lookup by ID uses this class both to build the query and as the name mapper for
 * HandleSqlException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetJobWorksheetMessageByJobWorksheetMessageIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public DbCommand ConstructSelectCommand(Database db, long jobWorksheetMessageID)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobWorksheetMessageByJobWorksheetMessageID");


            // The value is passed through as given; nothing here rejects a zero or negative ID.
            db.AddInParameter(command, "jobWorksheetMessageID", DbType.Int64, jobWorksheetMessageID);

            return command;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "jobWorksheetMessageID" maps, and it maps to itself. Any other name, including
            // a different casing, throws ArgumentException.
            switch (dbParameter)
            {
                case "jobWorksheetMessageID": return "jobWorksheetMessageID";
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
