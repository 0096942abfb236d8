namespace BraveNor.LIMS.DAL.DataAccess
{
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Class DepartmentDeleteFactory.
    /// </summary>
    internal sealed class DepartmentDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region IDeleteFactory Members

        /// <summary>
        /// Constructs the DeleteCommand.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="departmentsID">The departmentsID.</param>
        /// <returns>A SqlCommand object.</returns>
        public DbCommand ConstructDeleteCommand(Database database, int departmentsID)
        {
            // Builds the DeleteDepartment call. The key parameter is named "departmentsID", with
            // an s, and must match the procedure.
            DbCommand command = null;

            command = database
                .GetStoredProcCommand("DeleteDepartment");
            database.AddInParameter(command, "departmentsID", DbType.Int32, departmentsID);

            return command;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The Name of the BusinessEntity Property</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Returns the database name itself, not the DepartmentsID property name. Any other
            // name throws.
            if(dbParameter == "departmentsID")
            {
                return "departmentsID";
            }
            throw new ArgumentException( String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ),  dbParameter);
        }
        #endregion
    }
}
