/*
 * Builds the stored-procedure command that deletes one control limit set by its 64-bit key. It
 * also maps that procedure's single parameter name back to the entity property name, for error
 * reporting. The repository's Remove passes one instance both to the base Remove and to its SQL
 * error handler.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class ControlLimitSetDeleteFactory : IDeleteFactory<System.Int64>, IDbToBusinessEntityNameMapper
    {
        public ControlLimitSetDeleteFactory()
        {
        }
        #region IDeleteFactory Members

        /// <summary>
        /// The key is sent unchanged as an Int64 input parameter; the command is only built here,
        /// not executed.
        /// </summary>
        public System.Data.Common.DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Int64 ControlLimitSetID)
        {
            // Get the stored procedure command
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("DeleteControlLimitSet");

            // Add the parameters
            db.AddInParameter(dbCommand, "ControlLimitSetID", DbType.Int64, ControlLimitSetID);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive: only "ControlLimitSetID" with a capital C
            // maps, so the lower-case "controlLimitSetID" used by the insert and update factories
            // would throw here.
            if (dbParameter == "ControlLimitSetID")
            {
                return "ControlLimitSetID";
            }
            else
            {
                // Any other name is rejected, with the resource text as the message and the
                // unknown name as the exception's ParamName.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
