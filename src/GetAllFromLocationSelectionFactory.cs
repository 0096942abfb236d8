/*
 * Supplies the command that reads all Location rows: a call to the GetAllFromLocation stored
 * procedure, built with no parameters.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromLocationSelectionFactory : ISelectionFactory<NullableIdentity>
    {
    #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromLocation");
        }

    #endregion
    #region IDbToBusinessEntityNameMapper Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter names exist to map, so every name passed in raises ArgumentException
            // carrying that name.
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}
