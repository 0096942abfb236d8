namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Selection Factory for Job Digest by Client.
    /// </summary>
    internal sealed class GetJobDigestByClientSelectionFactory : ISelectionFactory<GetJobDigestByClientIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for selecting Job Digests by client.
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands.</param>
        /// <param name="domainObject">The domain Object.</param>
        /// <returns>A DbCommand which is used to perform the intended operation.</returns>
        public DbCommand ConstructSelectCommand(Database database, GetJobDigestByClientIdentity domainObject)
        {
            // GetJobDigestByClientSearch takes clientID, startDate and endDate.
            DbCommand cmd = database.GetStoredProcCommand("GetJobDigestByClientSearch");
            // The int? ClientID is passed with DbType.Int32.
            database.AddInParameter(cmd, "clientID", System.Data.DbType.Int32, domainObject.ClientID);
            // Dates go as strings, so their meaning depends on the procedure.
            database.AddInParameter(cmd, "startDate", System.Data.DbType.String, domainObject.StartDate);
            database.AddInParameter(cmd, "endDate", System.Data.DbType.String, domainObject.EndDate);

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
            // Only "jobID" is mapped, though this command never sends a jobID.
            switch (dbParameter)
            {
                case "jobID":
                    // The value returned keeps the parameter's own case.
                    return "jobID";

                default:
                    // Other names throw ArgumentException.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
