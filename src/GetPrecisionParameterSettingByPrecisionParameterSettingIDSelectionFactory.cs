/*
 * Builds the stored-procedure command that fetches one setting by its 64-bit ID. It also maps that
 * procedure's only parameter name back to the entity property, for use by the repository's error
 * handling.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetPrecisionParameterSettingByPrecisionParameterSettingIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Int64 PrecisionParameterSettingID)
        {
            DbCommand command = db.GetStoredProcCommand("GetPrecisionParameterSettingByPrecisionParameterSettingID");
            db.AddInParameter(command, "PrecisionParameterSettingID", DbType.Int64, PrecisionParameterSettingID);

            return command;
        }

        /// <summary>
        /// Matching is case-sensitive: only "PrecisionParameterSettingID" maps, while
        /// "precisionParameterSettingID" or any other name throws ArgumentException carrying that
        /// name as its parameter name.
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
    }
}
