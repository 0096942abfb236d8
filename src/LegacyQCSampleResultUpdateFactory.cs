/*
 * Builds the UpdateLegacyQCSampleResult stored-procedure command from a LegacyQCSampleResult and
 * maps the procedure's parameter names to entity property names for validation errors. Unlike the
 * insert factory, it sends legacyQCSampleResultID as an input parameter taken from the entity and
 * reads nothing back. LegacyQCSampleResultRepository.Save uses one instance for both roles.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class LegacyQCSampleResultUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<LegacyQCSampleResult>
    {
        #region IUpdateFactory<LegacyQCSampleResult> Members

        public DbCommand ConstructUpdateCommand(Database db, LegacyQCSampleResult legacyQCSampleResult)
        {
            var command = db.GetStoredProcCommand("UpdateLegacyQCSampleResult");

            // An optional value uses the overload without a value when it is null, so every
            // parameter is present on the command whether or not it has a value.
            if (legacyQCSampleResult.CreatedBy != null)
                db.AddInParameter(command, "createdBy", DbType.String, legacyQCSampleResult.CreatedBy);
            else
                db.AddInParameter(command, "createdBy", DbType.String);
            if (legacyQCSampleResult.CreatedOn != null)
                db.AddInParameter(command, "createdOn", DbType.DateTime, legacyQCSampleResult.CreatedOn);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            if (legacyQCSampleResult.ElementSymbol != null)
                db.AddInParameter(command, "elementSymbol", DbType.String, legacyQCSampleResult.ElementSymbol);
            else
                db.AddInParameter(command, "elementSymbol", DbType.String);
            if (legacyQCSampleResult.Flags != null)
                db.AddInParameter(command, "flags", DbType.Int32, legacyQCSampleResult.Flags);
            else
                db.AddInParameter(command, "flags", DbType.Int32);
            if (legacyQCSampleResult.FormatedEntry != null)
                db.AddInParameter(command, "formatedEntry", DbType.String, legacyQCSampleResult.FormatedEntry);
            else
                db.AddInParameter(command, "formatedEntry", DbType.String);

            // Both IDs are always added with no null branch, taking whatever the entity holds, so
            // the result ID must be set on the entity before Save.
            db.AddInParameter(command, "legacyQCSampleID", DbType.Int64, legacyQCSampleResult.LegacyQCSampleID);
            db.AddInParameter(command, "legacyQCSampleResultID", DbType.Int64, legacyQCSampleResult.LegacyQCSampleResultID);

            if (legacyQCSampleResult.UnitName != null)
                db.AddInParameter(command, "unitName", DbType.String, legacyQCSampleResult.UnitName);
            else
                db.AddInParameter(command, "unitName", DbType.String);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Every input parameter has a case that maps camelCase to PascalCase, for example
        /// "legacyQCSampleResultID" to "LegacyQCSampleResultID", and unknown names throw
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "elementSymbol": return "ElementSymbol";
                case "flags": return "Flags";
                case "formatedEntry": return "FormatedEntry";
                case "legacyQCSampleID": return "LegacyQCSampleID";
                case "legacyQCSampleResultID": return "LegacyQCSampleResultID";
                case "unitName": return "UnitName";
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }

}
