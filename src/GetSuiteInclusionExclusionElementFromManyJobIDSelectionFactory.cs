/*
 * Builds the command for the many-job variant of the suite element lookup, passing all job IDs in
 * one string rather than one parameter per job.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Bravenor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary> 
    /// SelectionFactory for multiple SuiteInclusionExclusionElement
    /// </summary>
    internal class GetSuiteInclusionExclusionElementFromManyJobIDSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary> 
        /// Constructs a selection command for multiple SuiteInclusionExclusionElement.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string jobIDs)
        {
            var cmd = db.GetStoredProcCommand("GetSuiteInclusionExclusionElementByManyJobID");
            // The string is added as it is, with no parsing, trimming or empty check here, so its
            // format is whatever the procedure accepts.
            db.AddInParameter(cmd, "JobIDs", DbType.String, jobIDs);
            return cmd;
        }


        /// <summary> 
        /// Interface method implementation. Transform database column name
        /// to business entity propert name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "JobIDs":
                    return "JobIDs";
                default:
                    // Only JobIDs maps, to a property of the same name. Any other name throws
                    // ArgumentException with the resource text and the rejected name.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
