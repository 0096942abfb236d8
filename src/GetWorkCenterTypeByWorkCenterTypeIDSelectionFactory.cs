namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// This class is responsible for querying the database for a single WorkCenterType's results.
    /// </summary>
    internal sealed class GetWorkCenterTypeByWorkCenterTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database object.</param>
        /// <param name="WorkCenterTypeID">The work center type ID.</param>
        /// <returns>The database command to retrieve the data.</returns>
        public DbCommand ConstructSelectCommand(Database db, int WorkCenterTypeID)
        {
            DbCommand command = db.GetStoredProcCommand("GetWorkCenterTypeByWorkCenterTypeID");
            // The parameter name here is capitalised, unlike the camel-case names used by the
            // insert and update commands. The mapper below matches this exact spelling.
            db.AddInParameter(command, "WorkCenterTypeID", DbType.Int32, WorkCenterTypeID);
            return command;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>
        /// Business entity property name
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the single parameter this command sends can be mapped. Any other name throws.
            if (dbParameter == "WorkCenterTypeID")
            {
                return "WorkCenterTypeID";
            }

            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
