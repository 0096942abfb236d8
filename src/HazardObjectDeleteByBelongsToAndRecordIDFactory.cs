/*
 * Builds the DeleteHazardObjectByBelongsToAndRecordID command from a pair of strings, BelongsTo
 * and RecordID. It maps those two parameter names back to the entity's property names for
 * validation errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class HazardObjectDeleteByBelongsToAndRecordIDFactory : IDeleteFactory<Tuple<string, string>>
    {
        public DbCommand ConstructDeleteCommand(Database database, Tuple<string, string> value)
        {
            DbCommand dbCommand = database.GetStoredProcCommand("DeleteHazardObjectByBelongsToAndRecordID");
            // Item1 is sent as BelongsTo and Item2 as RecordID.
            // HazardObjectRepository.RemoveByBelongsToAndRecordID builds the tuple in that order,
            // and since both are strings, swapping them would go unnoticed by the compiler.
            database.AddInParameter(dbCommand, "BelongsTo", DbType.String, value.Item1);
            database.AddInParameter(dbCommand, "RecordID", DbType.String, value.Item2);
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive; "belongsTo" in camelCase would throw ArgumentException
            // here.
            switch (dbParameter)
            {
                case "BelongsTo":
                    return "BelongsTo";
                case "RecordID":
                    return "RecordID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
