/*
 * Builds the command for the "GetPrepLogSearch" stored procedure from a search identity, passing
 * its job and mills numbers as 32-bit parameters. It also serves as the name mapper for errors
 * from that procedure.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetPrepLogSearchSelectionFactory : ISelectionFactory<GetPrepLogSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetPrepLogSearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetPrepLogSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetPrepLogSearch");
            db.AddInParameter(dbCommand, "jobID", DbType.Int32, domainObject.jobID);
            db.AddInParameter(dbCommand, "millsID", DbType.Int32, domainObject.millsID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter name is mapped, so any validation error reported for this search
            // surfaces as an ArgumentException.
            throw new ArgumentException(dbParameter);
            
        }

        #endregion
    }
}
