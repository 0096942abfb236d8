/*
 * Builds the InsertLegacyQCSampleResult command from a LegacyQCSampleResult, reads the new key
 * back afterwards, and maps parameter names to property names for validation errors.
 * ConstructInsertCommand adds six input parameters and one Int64 output parameter. After the
 * command has run, SetNewID copies that output into the entity. LegacyQCSampleResultRepository.Add
 * passes this factory to the base Add and to its error handler, so the mapper has to know every
 * name the procedure may report.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class LegacyQCSampleResultInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<LegacyQCSampleResult>
    {
        #region IInsertFactory<LegacyQCSampleResult> Members

        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, LegacyQCSampleResult legacyQCSampleResult)
        {
            var command = db.GetStoredProcCommand("InsertLegacyQCSampleResult");

            // Each optional value uses the overload that takes a value when it is set and the
            // overload without one when it is null, so the parameter exists on the command either
            // way.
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

            // legacyQCSampleID has no null branch and is always sent with the entity's value.
            db.AddInParameter(command, "legacyQCSampleID", DbType.Int64, legacyQCSampleResult.LegacyQCSampleID);
            // This is an output parameter of size 8, the byte width of Int64, and SetNewID reads
            // the new key from it.
            db.AddOutParameter(command, "legacyQCSampleResultID", DbType.Int64, 8);

            if (legacyQCSampleResult.UnitName != null)
                db.AddInParameter(command, "unitName", DbType.String, legacyQCSampleResult.UnitName);
            else
                db.AddInParameter(command, "unitName", DbType.String);

            return command;
        }

        public void SetNewID(Database db, System.Data.Common.DbCommand command, LegacyQCSampleResult legacyQCSampleResult)
        {
            // Call this only after the command has executed. The cast unboxes to Int64 and throws
            // InvalidCastException if the parameter came back as DBNull.
            long identityValue = (Int64)db.GetParameterValue(command, "legacyQCSampleResultID");
            legacyQCSampleResult.LegacyQCSampleResultID = identityValue;
        }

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
                case "unitName": return "UnitName";
                // Names are mapped to PascalCase property names, for example "elementSymbol" to
                // "ElementSymbol". The output parameter legacyQCSampleResultID has no case, so an
                // error naming it raises ArgumentException.
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
