/*
 * Builds the stored-procedure command that deletes one courier by its integer key, and maps a
 * parameter name from a database validation error back to a caller-facing name. The repository
 * creates one per Remove call and also passes it to its error handler as the name mapper.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class CourierDeleteFactory
            : IDeleteFactory<int>,
             IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactrory<int> Members

        /// <summary>
        /// The key is sent as the DeleteCourier input parameter courierID; the command is only
        /// built here, and running it is left to the caller.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int courierID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteCourier");
            db.AddInParameter(command, "courierID", DbType.Int32, courierID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "courierID":
                    return "courierID";
                default:
                    // Only courierID is recognised, and it is returned unchanged in lower case.
                    // Any other name throws ArgumentException, with the offending name as the
                    // exception's parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion

    }
}
