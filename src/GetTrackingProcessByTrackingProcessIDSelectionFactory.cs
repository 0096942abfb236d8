/*
 * Builds the GetTrackingProcessByTrackingProcessID stored-procedure command, passing the key as
 * its one Int32 parameter, and maps that parameter's name back to a property name.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{

    internal sealed class GetTrackingProcessByTrackingProcessIDSelectionFactory  : ISelectionFactory< Int32>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<Int32> Members

        public DbCommand ConstructSelectCommand(Database db,   int trackingProcessID)
        {
            DbCommand command = db.GetStoredProcCommand("GetTrackingProcessByTrackingProcessID");
            // This parameter name must match the case label in
            // MapDbParameterToBusinessEntityProperty below, or a name reported back by the
            // procedure would not map.
            db.AddInParameter(command, "trackingProcessID", System.Data.DbType.Int32, trackingProcessID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                                
                // The name is returned unchanged, still in camel case.
                case "trackingProcessID" : return "trackingProcessID";
                
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
}
		#endregion
}
