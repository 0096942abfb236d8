/*
 * Builds the stored-procedure command that deletes one custom function by its integer key, and
 * maps a parameter name from a validation error back to a caller-facing name. Its shape matches
 * the courier delete factory, and only the procedure and parameter names differ.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class CustomFunctionDeleteFactory
            : IDeleteFactory<int>,
             IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactrory<int> Members

        /// <summary>
        /// Only builds the DeleteCustomFunction command with customFunctionID as its single input;
        /// executing it is left to the caller.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int customFunctionID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteCustomFunction");
            db.AddInParameter(command, "customFunctionID", DbType.Int32, customFunctionID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "customFunctionID":
                    return "customFunctionID";
                default:
                    // customFunctionID is returned unchanged, in lower case. Any other name throws
                    // ArgumentException carrying that name as the parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion

    }
}
