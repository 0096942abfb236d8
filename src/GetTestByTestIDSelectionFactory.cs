using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Factory class that defines the db commands and input parameters 
    /// needed to invoke the GetTestByTestID stored proc.
    /// </summary>
    internal sealed class GetTestByTestIDSelectionFactory :
          ISelectionFactory<long>,
          IDbToBusinessEntityNameMapper {

        #region ISelectionFactory Members

        /// <summary>
        /// This method defines the params required by the Stored Proc
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, long testID) {
            // The procedure name must match the stored procedure exactly, since no fallback name
            // is tried.
            DbCommand command = db.GetStoredProcCommand(
                                      "GetTestByTestID");
            db.AddInParameter(command, "testID", DbType.Int64, testID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// This method is responsible for converting a db parameter to its
        /// equivalent business entity property name.
        /// </summary>
        /// <remarks>
        /// Note:  If we are invoking multiple stored procs, the parameter names
        /// can be inconsistent.  Thus, we should map each parameter name
        /// to its equivalent business entity property name.
        /// </remarks>
        /// <param name="dbParameter">
        /// Indicates the database column name
        /// </param>
        /// <returns>
        /// Returns the equivalent business entity property name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // The match is ordinal and case-sensitive, so "TestID" or "testid" fall through to the
            // exception.
            if (dbParameter == "testID") {
                return "TestID";
            }
            else {
                // Any name other than "testID" is rejected; the message comes from
                // GenericResources and the offending name is passed as the parameter name of the
                // exception.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                             GenericResources.InvalidParameterName),
                                             dbParameter);
            }
        }
        #endregion
    }
}
