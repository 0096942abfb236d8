/*
 * Builds the command for the stored procedure that returns every pulverizer. The NullableIdentity
 * argument is ignored because no parameters are added.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromPulverizerSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
       public DbCommand ConstructSelectCommand( Database db, NullableIdentity nullableIdentity )
	   {
		return db.GetStoredProcCommand("GetAllFromPulverizer");
	   }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // There are no parameters to map, so every name is rejected, and the name passed in
            // becomes the exception's ParamName.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
