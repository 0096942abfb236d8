/*
 * Builds the command for a stored procedure that lists dashboard widgets and takes no parameters,
 * so the identity argument is ignored.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromDashboardWidgetSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromDashboardWidget");

        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There is no parameter to map, so every name is rejected with an ArgumentException
            // that names it.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }

        #endregion

    }
}
