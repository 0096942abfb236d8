namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Selection Factory for Job Digest search.
    /// </summary>
    internal sealed class GetJobDigestSearchSelectionFactory : ISelectionFactory<GetJobDigestSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for searching Job Digests.
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands.</param>
        /// <param name="domainObject">The domain Object.</param>
        /// <returns>A DbCommand which is used to perform the intended operation.</returns>
        public DbCommand ConstructSelectCommand(Database database, GetJobDigestSearchIdentity domainObject)
        {
            // GetJobDigestSearch takes six parameters, including paging and sorting.
            DbCommand cmd = database.GetStoredProcCommand("GetJobDigestSearch");
            // JobID is a long and goes as DbType.Int64, not Int32.
            database.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, domainObject.JobID);
            database.AddInParameter(cmd, "digestCode", System.Data.DbType.String, domainObject.DigestCode);
            database.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            // Paging values go through unchecked.
            database.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            database.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            // sortBy is sent as a plain string value, not joined into SQL text here.
            database.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);

            return cmd;
        }

        /// <summary>
        /// Maps the name of a DbParameter to a business entity property.
        /// </summary>
        /// <param name="dbParameter">The name of the DbParameter to map from.</param>
        /// <returns>The name of the BusinessEntity property the DbParameter maps to.</returns>
        /// <exception cref="System.ArgumentException">Thrown when a mapping for the provided DbParameter name cannot be resolved.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each name maps to itself unchanged, keeping the parameter case rather than a
            // property case.
            switch (dbParameter)
            {
                case "jobID":
                    return "jobID";
                case "digestCode":
                    return "digestCode";
                case "locationID":
                    return "locationID";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";

                default:
                    // A parameter name outside these six throws ArgumentException.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
