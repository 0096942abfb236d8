/*
 * Creates the GetTrackingProcessWorkflowByTrackingProcessWorkflowID stored-procedure command with
 * the key as its only Int32 parameter, and maps that one parameter name for the repository's SQL
 * error handling.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{

    internal sealed class GetTrackingProcessWorkflowByTrackingProcessWorkflowIDSelectionFactory  : ISelectionFactory< Int32>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<Int32> Members

        public DbCommand ConstructSelectCommand(Database db,   int trackingProcessWorkflowID)
        {
            DbCommand command = db.GetStoredProcCommand("GetTrackingProcessWorkflowByTrackingProcessWorkflowID");
            // The key goes in as supplied; no range check is made, so zero or negative IDs reach
            // the procedure.
            db.AddInParameter(command, "trackingProcessWorkflowID", System.Data.DbType.Int32, trackingProcessWorkflowID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                                
                // Returns the name unchanged; any other name throws ArgumentException.
                case "trackingProcessWorkflowID" : return "trackingProcessWorkflowID";
                
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
}
		#endregion
}
