/*
 * Creates the parameterless stored-procedure command that returns all charts, and supplies the
 * name mapper the repository needs for error handling.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromChartSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructor

        public GetAllFromChartSelectionFactory()
        {            
        }

       #endregion

        #region Methods

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
			// The NullableIdentity argument is ignored, and no parameters are added.
			return db.GetStoredProcCommand("GetAllFromChart");
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
        	// With no parameters to map, every name is rejected with ArgumentException.
        	throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
