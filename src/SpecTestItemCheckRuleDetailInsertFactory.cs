/*
 * Builds the insert stored-procedure command from a SpecTestItemCheckRuleDetail, copies the
 * generated ID back onto that entity, and maps each parameter name to its entity property. The
 * caller must run ConstructInsertCommand, execute the returned command, and only then call
 * SetNewID with the same command and entity. SetNewID reads the output parameter that
 * ConstructInsertCommand declared. Optional fields that are null or have no value go through the
 * AddInParameter overload that takes no value. The entity's own ID is never sent as input; it
 * comes back only as output.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SpecTestItemCheckRuleDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SpecTestItemCheckRuleDetail>
    {
        #region Public Methods

        /// <summary>
        /// Parameters are added in a fixed order: seventeen inputs, then one output. The mapper has
        /// a case for each of these eighteen names.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, SpecTestItemCheckRuleDetail specTestItemCheckRuleDetail)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSpecTestItemCheckRuleDetail");
            // SpecTestItemCheckRuleID and SpecID are always added with their values. Unlike the
            // fields below, they have no null branch.
            db.AddInParameter(dbCommand, "specTestItemCheckRuleID", DbType.Int32, specTestItemCheckRuleDetail.SpecTestItemCheckRuleID);
            db.AddInParameter(dbCommand, "specID", DbType.Int32, specTestItemCheckRuleDetail.SpecID);
            // DisplayOrder, Flags, SpecElementID, CreatedOn and LastUpdatedOn are checked with
            // HasValue, and the string fields are checked against null. For example, a detail with
            // DisplayOrder unset and Comment set to "x" sends displayOrder through the overload
            // without a value, and comment with the value "x".
            if (!specTestItemCheckRuleDetail.DisplayOrder.HasValue)
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int16);
            else
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int16, specTestItemCheckRuleDetail.DisplayOrder);

            // An empty string is not null, so it is sent as a value rather than through the
            // overload without a value.
            if (specTestItemCheckRuleDetail.OperatorBitwise == null)
                db.AddInParameter(dbCommand, "operatorBitwise", DbType.String);
            else
                db.AddInParameter(dbCommand, "operatorBitwise", DbType.String, specTestItemCheckRuleDetail.OperatorBitwise);

            if (specTestItemCheckRuleDetail.Source == null)
                db.AddInParameter(dbCommand, "source", DbType.String);
            else
                db.AddInParameter(dbCommand, "source", DbType.String, specTestItemCheckRuleDetail.Source);

            if (specTestItemCheckRuleDetail.FieldName == null)
                db.AddInParameter(dbCommand, "fieldName", DbType.String);
            else
                db.AddInParameter(dbCommand, "fieldName", DbType.String, specTestItemCheckRuleDetail.FieldName);

            if (specTestItemCheckRuleDetail.Operator == null)
                db.AddInParameter(dbCommand, "operator", DbType.String);
            else
                db.AddInParameter(dbCommand, "operator", DbType.String, specTestItemCheckRuleDetail.Operator);

            if (specTestItemCheckRuleDetail.Operand == null)
                db.AddInParameter(dbCommand, "operand", DbType.String);
            else
                db.AddInParameter(dbCommand, "operand", DbType.String, specTestItemCheckRuleDetail.Operand);

            if (specTestItemCheckRuleDetail.Condition == null)
                db.AddInParameter(dbCommand, "condition", DbType.String);
            else
                db.AddInParameter(dbCommand, "condition", DbType.String, specTestItemCheckRuleDetail.Condition);

            if (specTestItemCheckRuleDetail.Equation == null)
                db.AddInParameter(dbCommand, "equation", DbType.String);
            else
                db.AddInParameter(dbCommand, "equation", DbType.String, specTestItemCheckRuleDetail.Equation);

            if (specTestItemCheckRuleDetail.Comment == null)
                db.AddInParameter(dbCommand, "comment", DbType.String);
            else
                db.AddInParameter(dbCommand, "comment", DbType.String, specTestItemCheckRuleDetail.Comment);

            if (!specTestItemCheckRuleDetail.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, specTestItemCheckRuleDetail.Flags);

            if (!specTestItemCheckRuleDetail.SpecElementID.HasValue)
                db.AddInParameter(dbCommand, "specElementID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "specElementID", DbType.Int32, specTestItemCheckRuleDetail.SpecElementID);

            // The audit fields are taken from the entity as given; nothing here fills in a user or
            // a time.
            if (specTestItemCheckRuleDetail.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, specTestItemCheckRuleDetail.CreatedBy);

            if (!specTestItemCheckRuleDetail.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, specTestItemCheckRuleDetail.CreatedOn);

            if (!specTestItemCheckRuleDetail.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, specTestItemCheckRuleDetail.LastUpdatedOn);

            if (specTestItemCheckRuleDetail.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, specTestItemCheckRuleDetail.LastUpdatedBy);

            // The size 4 is the byte width of an Int32. This output parameter carries the
            // generated ID that SetNewID reads after the command runs.
            db.AddOutParameter(dbCommand, "specTestItemCheckRuleDetailID", DbType.Int32, 4);
            return dbCommand;
        }

        /// <summary>
        /// Call this only after executing the command from ConstructInsertCommand. The ID it reads
        /// is the output parameter that command declared, and the procedure fills that parameter
        /// when it runs.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SpecTestItemCheckRuleDetail specTestItemCheckRuleDetail)
        {
            // The value is unboxed with a direct cast. A DBNull or null output therefore throws an
            // exception instead of producing an ID, and the entity's ID is left unchanged.
            var newID = (Int32)db.GetParameterValue(command, "SpecTestItemCheckRuleDetailID");
            // The ID is written onto the same entity instance that was inserted, so the caller
            // sees it without reloading.
            specTestItemCheckRuleDetail.SpecTestItemCheckRuleDetailID = newID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names are matched case-sensitively in camelCase. Any other string, including a
            // PascalCase spelling, throws ArgumentException with the resource message and with the
            // name as the parameter name.
            switch (dbParameter)
            {
                case "specTestItemCheckRuleDetailID":
                    return "SpecTestItemCheckRuleDetailID";

                case "specTestItemCheckRuleID":
                    return "SpecTestItemCheckRuleID";

                case "specID":
                    return "SpecID";

                case "displayOrder":
                    return "DisplayOrder";

                case "operatorBitwise":
                    return "OperatorBitwise";

                case "source":
                    return "Source";

                case "fieldName":
                    return "FieldName";

                case "operator":
                    return "Operator";

                case "operand":
                    return "Operand";

                case "condition":
                    return "Condition";

                case "equation":
                    return "Equation";

                case "comment":
                    return "Comment";

                case "flags":
                    return "Flags";

                case "specElementID":
                    return "SpecElementID";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                                GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
