/*
 * Builds the stored procedure call that fetches one SpecType by its ID, passing the ID as a single
 * Int32 input parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSpecTypeBySpecTypeIDSelectionFactory :
        ISelectionFactory<Int32>,
        IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Int32 specTypeID)
        {
            var command = db.GetStoredProcCommand("GetSpecTypeBySpecTypeID");
            db.AddInParameter(command, "specTypeID", DbType.Int32, specTypeID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the one parameter this command sends can be mapped, and its name comes back
            // unchanged, so "specTypeID" stays "specTypeID"; any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "specTypeID":
                    return "specTypeID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
