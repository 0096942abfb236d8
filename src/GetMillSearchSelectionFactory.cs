/*
 * Builds the GetMillSearch stored procedure command from a GetMillSearchIdentity, adding its
 * LocationID, MillID and MillsID as Int32 input parameters. MillRepository.GetMillSearch creates
 * the identity and maps the returned rows with GetAllFromMillFactory. The name mapper recognises
 * no parameter name and always throws ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetMillSearchSelectionFactory : ISelectionFactory<GetMillSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetMillSearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetMillSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetMillSearch");

            // The parameter names must match the procedure's names. Each nullable filter value is
            // handed to AddInParameter as it is.
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "millID", DbType.Int32, domainObject.MillID);
            db.AddInParameter(command, "millsID", DbType.Int32, domainObject.MillsID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
