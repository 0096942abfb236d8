/*
 * Creates the GetObjectXMLByLocationID stored-procedure command with a single Int32 input,
 * locationID, and maps that parameter name back for error reporting.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{    
    internal sealed class GetObjectXMLByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetObjectXMLByLocationIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetObjectXMLByLocationID");

            // The name must match the procedure's parameter, and the value is always passed, so
            // zero is sent as zero rather than as null.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, locationID);

            return dbCommand;
        }



        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // locationID is the only known name; any other name throws ArgumentException carrying
            // that name as its message.
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
