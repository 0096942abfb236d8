namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Factory class to delete a SubContractTestDetail from the database. 
    /// This class cannot be inherited.
    /// </summary>
    internal sealed class SubContractTestDetailDeleteFactory : IDeleteFactory<long>
    {
        #region Methods

        /// <summary>
        /// Constructs database command for deleting "SubContractTestDetail"
        /// </summary>
        /// <param name="db">The Database object to create database commands.</param>
        /// <param name="SubContractTestDetailID">The ID of the SubContractTestDetail to delete from the database.</param>
        public DbCommand ConstructDeleteCommand(Database db, long SubContractTestDetailID)
        {
            // Deletion is by key alone; a zero or unknown ID is passed through unchecked.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSubContractTestDetail");

            // The parameter name must match the one tested in the mapping below.
            db.AddInParameter(dbCommand, "SubContractTestDetailID", DbType.Int64, SubContractTestDetailID);

            return dbCommand;
        }

        /// <summary>
        /// Map a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>Returns the business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive.
            if (dbParameter == "SubContractTestDetailID")
            {
                return "SubContractTestDetailID";
            }
            // Any other name raises an ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
