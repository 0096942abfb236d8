/*
 * Builds the command for the GetResultAdditionalUnitByResultAdditionalUnitID stored procedure,
 * passing the requested ID as its only input parameter, typed Int64. The same class maps that
 * parameter name back to the entity property when an error names it.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetResultAdditionalUnitByResultAdditionalUnitIDSelectionFactory :ISelectionFactory<long>, IDbToBusinessEntityNameMapper	
    {		
	    public DbCommand ConstructSelectCommand(Database db, long ResultAdditionalUnitID)
	    {
            var command = db.GetStoredProcCommand("GetResultAdditionalUnitByResultAdditionalUnitID");
            db.AddInParameter(command, "ResultAdditionalUnitID", DbType.Int64, ResultAdditionalUnitID); 
			return command;
		}
		
		#region IDbToBusinessEntityNameMapper Members
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The parameter and the property share the name ResultAdditionalUnitID. Any other name
            // throws ArgumentException.
            if (dbParameter == "ResultAdditionalUnitID") return "ResultAdditionalUnitID";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
