using Microsoft.Practices.EnterpriseLibrary.Data;

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// The key is a non-nullable int, so a JobChargeID value is always sent and never null.
    /// </summary>
    internal sealed class GetJobChargeByJobChargeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <Summary>
        /// This method constructs the DbCommand object with sproc GetJobChargeByJobChargeID
        /// </Summary>
        /// <param name="db">An instance of Database class</param>	
        /// <param name="JobChargeID">The id of the job charge</param>	
        /// <returns>Select DbCommand</returns>        
        public DbCommand ConstructSelectCommand(Database db, int JobChargeID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetJobChargeByJobChargeID");
            db.AddInParameter(cmd, "JobChargeID", DbType.Int32, JobChargeID);
            return cmd;
        }

        /// <Summary>
        ///  IDbToBusinessEntityNameMapper interface implementation
        ///  maps column names of db with the properties of GetJobChargeByJobChargeID object
        ///  and returns the corresponding Property name
        /// </Summary>
        /// <param name="dbParameter">db parameter</param>
        /// <returns>A string contains the corresponding Property name
        ///  for the input parameter</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact JobChargeID name is mapped, compared case-sensitively; any other name
            // throws.
            if (dbParameter == "JobChargeID")
                return "JobChargeID";
            else
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
