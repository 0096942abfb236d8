using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Default Selection Factory
    // default
    class GetJobVerifuelAndDetailByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Builds the command for the stored procedure that returns one job's fuel-verification
        /// record and its details; the caller executes it.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, long JobID)
            {
            var sprocCommand = db.GetStoredProcCommand("GetJobVerifuelAndDetailByJobID");
            // The parameter name must stay "JobID" so it matches
            // MapDbParameterToBusinessEntityProperty, which maps only that name.
            db.AddInParameter(sprocCommand, "JobID", DbType.Int64, JobID);

            return sprocCommand;
            }

        /// <summary> Returns business entity name property to which input parameter property (from DB) should be mapped. </summary>
        /// <param name="dbParameter">Name of the DB input parameter.</param>
        /// <returns>Corresponding name of the business entity property; an unknown parameter name raises an exception.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "JobID")
            {
                return "JobID";
            }
            // Any name other than the exact, case-sensitive "JobID", including null, ends up here.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        
    }
    #endregion
}
