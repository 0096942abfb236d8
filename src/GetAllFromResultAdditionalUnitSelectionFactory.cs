/*
 * Builds the command for the GetAllFromResultAdditionalUnit stored procedure, which is called with
 * no parameters. The NullableIdentity argument fits the ISelectionFactory signature and is
 * otherwise ignored.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromResultAdditionalUnitSelectionFactory :ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper	
    {		
	    public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
	    {
            return db.GetStoredProcCommand("GetAllFromResultAdditionalUnit"); 		
		}
		
		#region IDbToBusinessEntityNameMapper Members
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are no parameters to map, so every name is rejected with ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
