using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the DeletePrepAdmin command for a single row, looked up by its ID.
    /// </summary>
    internal sealed class PrepAdminDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PrepAdminDeleteFactory()
        {
        }
        /// <summary>
        /// Construct the Delete Commandand
        /// </summary>
        /// <param name="db">Microsoft Enterprise Library database instance</param>
        /// <param name="PrepAdminID">PrepAdmin ID of the record to remove.</param>
        /// <returns>DBCommand which will be used to delete record based on PrepAdminID.</returns>
        public DbCommand ConstructDeleteCommand(Database db, Int32 PrepAdminID)
        {

            DbCommand dbDeleteCommand = db.GetStoredProcCommand("DeletePrepAdmin");

            // The parameter name must match the case used in the mapper below, "prepAdminID", for
            // a validation error to be mapped.
            db.AddInParameter(dbDeleteCommand, "prepAdminID", DbType.Int32, PrepAdminID);

            return dbDeleteCommand;
        }

        /// <summary>
        /// Map the corresponding property of PrepAdminDeleteFactory for given database parameter name
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Relevant business entity name.</returns>
        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Only "prepAdminID" is known. The name returned is the same lower camel case name,
            // not a PascalCase property name.
            switch (dbParameter)
            {
                case "prepAdminID":
                    return "prepAdminID";
                default:
                    // Any other parameter name raises ArgumentException with the
                    // InvalidParameterName resource text.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
