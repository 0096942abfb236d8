/*
 * Builds the "GetAnalysisTypeByLocationID" command with a single Int32 location parameter. As a
 * mapper it accepts only "locationID", returning it unchanged, and throws
 * RepositoryFailureException for any other name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAnalysisTypeByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            DbCommand command = db.GetStoredProcCommand("GetAnalysisTypeByLocationID");
            // The location is an int, so it is always sent with a value.
            db.AddInParameter(command, "locationID", DbType.Int32, locationID);
            return command;
        }


        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive match; the returned name keeps its lower-case first letter.
            if (dbParameter == "locationID") return "locationID";
            throw new RepositoryFailureException(dbParameter);
        }

        #endregion
    }
}
