/*
 * Builds the stored-procedure command that deletes one dashboard, with the integer key as its only
 * input. It also maps a database parameter name back to an entity property, which the repository
 * uses when it reports a validation error.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class DashboardDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructDeleteCommand(Database db, int DashboardID)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteDashboard");
            db.AddInParameter(deleteCommand, "DashboardID", DbType.Int32, DashboardID);
            return deleteCommand;

        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "DashboardID")
                return "DashboardID";
            // Any name other than the exact, case-sensitive "DashboardID" ends here, and the
            // rejected name becomes the exception's parameter name.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion

    }
}
