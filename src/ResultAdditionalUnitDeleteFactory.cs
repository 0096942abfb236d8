using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region ResultAdditionalUnitDelete Factory

    /// <summary>
    /// Represents a strategy to delete an instance of the <b>ResultAdditionalUnit</b> business entity from the repository.
    /// </summary>
    internal sealed class ResultAdditionalUnitDeleteFactory : IDeleteFactory<long>,
												IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory members

            /// <summary>
            /// Constructs a Delete command.
            /// </summary>
            /// <param name="db">A reference to the <b>Database</b> instance, which provides the Create methods for Command instances.</param>
            /// <param name="ResultAdditionalUnitID">The identifier of the business entity for which to construct the Delete command.</param>
            /// <returns>A <b>DbCommand</b> instance, which represents the constructed Delete command for the specified business entity.</returns>
            public DbCommand ConstructDeleteCommand(Database db, long ResultAdditionalUnitID)
            {
                // Deletion is by key alone; the procedure gets no timestamp, so a concurrency
                // error can only come from the procedure's own checks.
                DbCommand dbCommand = db.GetStoredProcCommand("DeleteResultAdditionalUnit");
                db.AddInParameter(dbCommand, "ResultAdditionalUnitID", DbType.Int64, ResultAdditionalUnitID);
                return dbCommand;
            }

        #endregion 

        #region IDbToBusinessEntityNameMapper

        /// <summary>
        /// Maps the stored procedure parameter name into the passed entity instance's property name.
        /// We also throw the build in exception, if parameter not found.
        /// </summary>
        /// <param name="dbParameter">Name of the db parameter.</param>
        /// <returns>Business entity property name.</returns>
        /// <exception cref="System.ArgumentException">Invalid parameter name: {dbParameter}.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The parameter name here is capitalised, unlike the lower-case names used by the
            // insert and update procedures.
            switch (dbParameter)
            {
                case "ResultAdditionalUnitID":
                    return "ResultAdditionalUnitID";
                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
	}

	#endregion
}
