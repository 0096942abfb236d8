/*
 * Builds the DeleteTrackingProcessWorkflow stored-procedure command for one workflow key and maps
 * its single parameter name back to a property name; TrackingProcessWorkflowRepository.Remove uses
 * both.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{

    internal sealed class TrackingProcessWorkflowDeleteFactory
    : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public TrackingProcessWorkflowDeleteFactory()
        {

        }

        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, int trackingProcessWorkflowID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteTrackingProcessWorkflow");
            // The key is the command's only parameter; no check is made, so any Int32, including
            // zero, reaches the procedure.
            db.AddInParameter(command, "trackingProcessWorkflowID", DbType.Int32, trackingProcessWorkflowID);
            return command;
        }

        #endregion
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The name is returned unchanged; any other name throws ArgumentException.
                case "trackingProcessWorkflowID": return "trackingProcessWorkflowID";
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
