using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Select Command Factory class.
    /// </summary>
    internal sealed class GetJobResultExportsByJobResultExportsIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionCommandFactory Members

        /// <summary>
        /// Construct a database command.
        /// </summary>
        /// <param name="db">Instance to be used to create the database command object.</param>
        /// <param name="jobResultExportsID">Domain object id used in search.</param>
        /// <returns>A database command.</returns>
        /// <seealso cref="ISelectionFactory{List{BusinessEntity}}.ConstructSelectCommand"/>
        public DbCommand ConstructSelectCommand(Database db, int jobResultExportsID)
        {
            // The procedure name must match the database exactly; the parameter names below must
            // match its declared parameters.
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobResultExportsByJobResultExportsID"); //SPNAME
            // A single int key selects the record; zero or a missing ID is passed through
            // unchanged and the procedure decides what comes back.
            db.AddInParameter(dbCommand, "jobResultExportsID", DbType.Int32, jobResultExportsID);
            return dbCommand;
        }

        /// <summary>
        /// Maps parameter names used in a database calls to properties of business entity class(es).
        /// </summary>
        /// <param name="dbParameter">DB parameter to map to business entity property</param>
        /// <returns>Business entity property that corresponds to the DB parameter.</returns>
        /// <seealso cref="IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty"/>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only the key parameter is mapped; it returns the name unchanged in camel case,
                // so a validation error on it reports "jobResultExportsID" rather than the
                // property name.
                case "jobResultExportsID":
                    return "jobResultExportsID";
                default:
                    // Any other parameter name raised by the procedure throws ArgumentException
                    // instead of a validation error.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
