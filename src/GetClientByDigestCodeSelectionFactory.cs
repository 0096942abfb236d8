namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Selection Factory for Client by Digest Code.
    /// </summary>
    internal sealed class GetClientByDigestCodeSelectionFactory : ISelectionFactory<GetClientByDigestCodeIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for selecting Clients by digest code.
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands.</param>
        /// <param name="domainObject">The domain Object.</param>
        /// <returns>A DbCommand which is used to perform the intended operation.</returns>
        public DbCommand ConstructSelectCommand(Database database, GetClientByDigestCodeIdentity domainObject)
        {
            // GetClientByDigestSearch needs exactly digestCode, startDate and endDate, in that
            // form.
            DbCommand cmd = database.GetStoredProcCommand("GetClientByDigestSearch");
            // A null DigestCode is passed as it stands; nothing here turns it into DBNull.
            database.AddInParameter(cmd, "digestCode", System.Data.DbType.String, domainObject.DigestCode);
            // Dates go as DbType.String, so any date format rules are left to the procedure.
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
            // Only "jobID" maps to a name, and the procedure gets no jobID parameter from this
            // command.
            switch (dbParameter)
            {
                case "jobID":
                    // The name is returned in the same case, not as a PascalCase property name.
                    return "jobID";

                default:
                    // Any other validation parameter name throws ArgumentException.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
