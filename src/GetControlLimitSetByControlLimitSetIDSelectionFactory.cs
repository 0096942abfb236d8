/*
 * Builds the command that runs GetControlLimitSetByControlLimitSetID for one 64-bit key. It also
 * maps that command's only parameter name back to the property of the same name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetControlLimitSetByControlLimitSetIDSelectionFactory : ISelectionFactory<long>
    {
        #region ISelectionFactory<long> Members

        public DbCommand ConstructSelectCommand(Database db, long ControlLimitSetID)
        {
	        DbCommand cmd = 			
		        db.GetStoredProcCommand("GetControlLimitSetByControlLimitSetID");

	        db.AddInParameter(cmd, "ControlLimitSetID", DbType.Int64, ControlLimitSetID);
	        return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                // Matching is exact: only "ControlLimitSetID" with this casing is accepted.
                // Anything else throws an ArgumentException that names the rejected value as its
                // parameter.
                case "ControlLimitSetID":
                    return "ControlLimitSetID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
