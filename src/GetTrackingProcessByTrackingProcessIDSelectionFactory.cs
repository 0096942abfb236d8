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

        /// <summary>
        /// The ID argument is never added to the command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db,   int trackingProcessID)
        {
            DbCommand command = db.GetStoredProcCommand("GetTrackingProcessByTrackingProcessID");
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                                
                // Returns the name unchanged, in camel case.
                case "trackingProcessID" : return "trackingProcessID";
                
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
}
		#endregion
}
