namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// A selection factory for retrieving single Mills entities
    /// </summary>
    internal sealed class GetMillsByMillsIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for selecting a Mills by its ID.
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands.</param>
        /// <param name="millsID">The System.Int32 used to map to the ID property of the Mills.</param>
        /// <returns>A DbCommand which is used to perform the intended operation.</returns>
        public DbCommand ConstructSelectCommand(Database database, int millsID)
        {
            DbCommand cmd = database.GetStoredProcCommand("GetMillsByMillsID");
            database.AddInParameter(cmd, "millsID", System.Data.DbType.Int32, millsID);
            return cmd;
        }

        /// <summary>
        /// Maps the name of a DbParameter to a business entity property
        /// </summary>
        /// <param name="dbParameter">The name of the DbParameter to map from</param>
        /// <returns>The name of the BusinessEntity property the DbParameter maps to</returns>
        /// <exception cref="System.ArgumentException">Thrown when a mapping for the provided DbParameter name cannot be resolved</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "millsID" is recognised, and it comes back in the same case.
            if (dbParameter == "millsID")
            {
                return "millsID";
            }
            else
            {
                // Every other name throws ArgumentException.
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
