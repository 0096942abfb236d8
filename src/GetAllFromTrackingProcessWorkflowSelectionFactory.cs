/*
 * Supplies the command for the parameterless GetAllFromTrackingProcessWorkflow stored procedure
 * together with a name mapper that accepts no names; TrackingProcessWorkflowRepository uses it for
 * its get-all query.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{

    internal sealed class GetAllFromTrackingProcessWorkflowSelectionFactory  : ISelectionFactory< NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db,   NullableIdentity nullableIdentity)
        {
            // No parameters are added, so the identity value is never read.
            return db.GetStoredProcCommand("GetAllFromTrackingProcessWorkflow");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Any name throws ArgumentException because the command has no parameters to map.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
}
		#endregion
}
