/*
 * Builds the "DeleteDistributionList" stored-procedure command for a single integer key and maps
 * its one parameter name for error reporting.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class DistributionListDeleteFactory : IDeleteFactory<int>,IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members
 
        public DistributionListDeleteFactory()
        { }
        
        /// <summary>
        /// Adds the key as an Int32 input named "DistributionListID" and returns the command
        /// unexecuted.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int DistributionListID )
        {
            DbCommand deleteItemCmd = db.GetStoredProcCommand("DeleteDistributionList");
            db.AddInParameter(deleteItemCmd, "DistributionListID", DbType.Int32, DistributionListID);
            return deleteItemCmd;
        }
	    #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only the exact string "DistributionListID" is recognised; any other name, including a
        /// different casing, throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "DistributionListID")
                return "DistributionListID";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
