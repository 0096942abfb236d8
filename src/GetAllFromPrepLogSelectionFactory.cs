/*
 * Builds the command for the "GetAllFromPrepLog" stored procedure, which takes no parameters. It
 * also supplies the name mapper that the PrepLog repository uses when that procedure raises a
 * validation error.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetAllFromPrepLogSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromPrepLog");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Every parameter name is rejected, so a validation error from this procedure reaches
			// callers as an ArgumentException instead of a mapped property name.
			throw new ArgumentException(dbParameter);
            
        }


        #endregion
    }
}
