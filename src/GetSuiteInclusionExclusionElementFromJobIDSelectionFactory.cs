/*
 * Builds the stored-procedure command that selects suite inclusion and exclusion elements for one
 * job ID, and maps its single parameter name back to a property name.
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
    internal class GetSuiteInclusionExclusionElementFromJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary> 
        /// Constructs a selection command for multiple SuiteInclusionExclusionElement.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            // The job ID becomes the procedure's JobID input parameter. The command is returned
            // without being run, so the caller connects and executes it.
            var cmd = db.GetStoredProcCommand("GetSuiteInclusionExclusionElementByJobID");
            db.AddInParameter(cmd, "JobID", DbType.Int32, jobID);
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
                case "JobID":
                    return "JobID";
                default:
                    // Any name other than JobID throws ArgumentException, carrying the resource
                    // message and the rejected name as the parameter name.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
