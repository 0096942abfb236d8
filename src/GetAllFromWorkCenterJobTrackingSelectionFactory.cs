/*
 * Builds the command for the stored procedure that returns every work-center job tracking row. It
 * ignores its NullableIdentity argument because the procedure is called with no parameters. Its
 * name mapper therefore has nothing to map and throws ArgumentException for any parameter name it
 * is asked about.
 */
using System;
using System.Globalization;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromWorkCenterJobTrackingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory implementation

        public DbCommand ConstructSelectCommand(
            Database db,
            NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromWorkCenterJobTracking");
        }

        #endregion

        #region IBusinessEntityNameMapper implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
