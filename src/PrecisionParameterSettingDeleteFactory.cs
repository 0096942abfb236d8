/*
 * Builds the DeletePrecisionParameterSetting stored-procedure command for one setting ID. It also
 * supplies the parameter-name mapper that the repository uses when that procedure raises a
 * validation error.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class PrecisionParameterSettingDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region public functions

        public DbCommand ConstructDeleteCommand(Database db, Int64 PrecisionParameterSettingID)
        {
            DbCommand command = db.GetStoredProcCommand("DeletePrecisionParameterSetting");

            db.AddInParameter(command, "PrecisionParameterSettingID", DbType.Int64, PrecisionParameterSettingID);

            return command;
        }

        /// <summary>
        /// Only the exact PascalCase name maps; the insert and search factories use camel case, so
        /// if this procedure reported "precisionParameterSettingID", this method would throw
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "PrecisionParameterSettingID":
                    return "PrecisionParameterSettingID";

                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
