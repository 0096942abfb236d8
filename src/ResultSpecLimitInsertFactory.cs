/*
 * Builds the InsertResultSpecLimit stored procedure command from a ResultSpecLimit entity, and
 * afterwards copies the new key back into that entity. ConstructInsertCommand adds one input
 * parameter per supplied field, plus an output parameter for the generated resultSpecLimitID. The
 * caller executes the command and then calls SetNewID, which reads the output value and assigns it
 * to the same entity. MapDbParameterToBusinessEntityProperty translates each of these parameter
 * names to its entity property and throws for any name it does not know.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for ResultSpecLimitInsertFactory.
    /// </summary>
    internal sealed class ResultSpecLimitInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ResultSpecLimit>
    {
        #region IInsertFactory<ResultSpecLimit> Members

        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="resultSpecLimit">The result spec limit.</param>
        /// <returns></returns>
        public DbCommand ConstructInsertCommand(Database db, ResultSpecLimit resultSpecLimit)
        {
            // The command is only built here; opening a connection, executing the command and
            // disposing it belong to the caller.
            DbCommand cmd = db.GetStoredProcCommand("InsertResultSpecLimit");

			// Every field follows the same two-branch pattern. A nullable with no value, or a null
			// string, adds the parameter with its type but no value; otherwise the value is
			// passed. Either way the parameter is always added, so the procedure receives the full
			// argument list.
			if (!resultSpecLimit.ResultID.HasValue)  db.AddInParameter(cmd, "resultID", DbType.Int64);
			else                                                     db.AddInParameter(cmd, "resultID", DbType.Int64, resultSpecLimit.ResultID);     

			// For example, an unset SpecID adds specID with no value, while SpecID = 12 adds
			// specID with the value 12.
			if (!resultSpecLimit.SpecID.HasValue)  db.AddInParameter(cmd, "specID", DbType.Int32);
			else                                                     db.AddInParameter(cmd, "specID", DbType.Int32, resultSpecLimit.SpecID);     

			// Strings are tested only against null, so an empty string is passed on as a value
			// rather than treated as missing.
			if (resultSpecLimit.SpecVersionNo == null)  db.AddInParameter(cmd, "specVersionNo", DbType.String);
			else                                                     db.AddInParameter(cmd, "specVersionNo", DbType.String, resultSpecLimit.SpecVersionNo);     

			if (resultSpecLimit.SpecName == null)  db.AddInParameter(cmd, "specName", DbType.String);
			else                                                     db.AddInParameter(cmd, "specName", DbType.String, resultSpecLimit.SpecName);     

			if (!resultSpecLimit.SpecElementLimitID.HasValue)  db.AddInParameter(cmd, "specElementLimitID", DbType.Int32);
			else                                                     db.AddInParameter(cmd, "specElementLimitID", DbType.Int32, resultSpecLimit.SpecElementLimitID);     

			if (resultSpecLimit.Operator1 == null)  db.AddInParameter(cmd, "operator1", DbType.String);
			else                                                     db.AddInParameter(cmd, "operator1", DbType.String, resultSpecLimit.Operator1);     

			if (resultSpecLimit.Operand1 == null)  db.AddInParameter(cmd, "operand1", DbType.String);
			else                                                     db.AddInParameter(cmd, "operand1", DbType.String, resultSpecLimit.Operand1);     

			if (resultSpecLimit.Operand1Type == null)  db.AddInParameter(cmd, "operand1Type", DbType.String);
			else                                                     db.AddInParameter(cmd, "operand1Type", DbType.String, resultSpecLimit.Operand1Type);     

			if (resultSpecLimit.OperatorBitwise == null)  db.AddInParameter(cmd, "operatorBitwise", DbType.String);
			else                                                     db.AddInParameter(cmd, "operatorBitwise", DbType.String, resultSpecLimit.OperatorBitwise);     

			if (resultSpecLimit.Operator2 == null)  db.AddInParameter(cmd, "operator2", DbType.String);
			else                                                     db.AddInParameter(cmd, "operator2", DbType.String, resultSpecLimit.Operator2);     

			if (resultSpecLimit.Operand2 == null)  db.AddInParameter(cmd, "operand2", DbType.String);
			else                                                     db.AddInParameter(cmd, "operand2", DbType.String, resultSpecLimit.Operand2);     

			if (resultSpecLimit.Operand2Type == null)  db.AddInParameter(cmd, "operand2Type", DbType.String);
			else                                                     db.AddInParameter(cmd, "operand2Type", DbType.String, resultSpecLimit.Operand2Type);     

			if (!resultSpecLimit.UnitID.HasValue)  db.AddInParameter(cmd, "unitID", DbType.Int32);
			else                                                     db.AddInParameter(cmd, "unitID", DbType.Int32, resultSpecLimit.UnitID);     

			if (resultSpecLimit.Comment == null)  db.AddInParameter(cmd, "comment", DbType.String);
			else                                                     db.AddInParameter(cmd, "comment", DbType.String, resultSpecLimit.Comment);     

			if (resultSpecLimit.Equation == null)  db.AddInParameter(cmd, "equation", DbType.String);
			else                                                     db.AddInParameter(cmd, "equation", DbType.String, resultSpecLimit.Equation);     

			// Flags is passed through as a single Int32; this code does not inspect its bits.
			if (!resultSpecLimit.Flags.HasValue)  db.AddInParameter(cmd, "flags", DbType.Int32);
			else                                                     db.AddInParameter(cmd, "flags", DbType.Int32, resultSpecLimit.Flags);     

			if (resultSpecLimit.CreatedBy == null)  db.AddInParameter(cmd, "createdBy", DbType.String);
			else                                                     db.AddInParameter(cmd, "createdBy", DbType.String, resultSpecLimit.CreatedBy);     

			// The audit dates are sent exactly as the entity holds them. Nothing here fills in the
			// current time when CreatedOn or LastUpdatedOn is unset.
			if (!resultSpecLimit.CreatedOn.HasValue)  db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			else                                                     db.AddInParameter(cmd, "createdOn", DbType.DateTime, resultSpecLimit.CreatedOn);     

			if (resultSpecLimit.LastUpdatedBy == null)  db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			else                                                     db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, resultSpecLimit.LastUpdatedBy);     

			if (!resultSpecLimit.LastUpdatedOn.HasValue)  db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else                                                     db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, resultSpecLimit.LastUpdatedOn);     

			if (!resultSpecLimit.LimitTypeID.HasValue)  db.AddInParameter(cmd, "limitTypeID", DbType.Int32);
			else                                                     db.AddInParameter(cmd, "limitTypeID", DbType.Int32, resultSpecLimit.LimitTypeID);     

			if (resultSpecLimit.ReportFormat == null)  db.AddInParameter(cmd, "reportFormat", DbType.String);
			else                                                     db.AddInParameter(cmd, "reportFormat", DbType.String, resultSpecLimit.ReportFormat);     

			if (!resultSpecLimit.ReportFormatPriority.HasValue)  db.AddInParameter(cmd, "reportFormatPriority", DbType.Int32);
			else                                                     db.AddInParameter(cmd, "reportFormatPriority", DbType.Int32, resultSpecLimit.ReportFormatPriority);     

			// ConditionAlias is the last input parameter; the key itself is never sent as an
			// input.
			if (resultSpecLimit.ConditionAlias == null)  db.AddInParameter(cmd, "conditionAlias", DbType.String);
			else                                                     db.AddInParameter(cmd, "conditionAlias", DbType.String, resultSpecLimit.ConditionAlias);     


            // The generated key comes back through this output parameter, sized 4 bytes for an
            // Int32. Its value is available only after the command has run.
            db.AddOutParameter(cmd, "resultSpecLimitID", DbType.Int32, 4);

            return cmd;
        }
        /// <summary>
        /// Sets the new ID.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="command">The command.</param>
        /// <param name="resultSpecLimit">The result spec limit.</param>
        public void SetNewID(Database db, DbCommand command, ResultSpecLimit resultSpecLimit)
        {
            // Call this after the command has executed, with the same db and command used for the
            // insert. The output value is unboxed with a cast to int; for example, an output of 57
            // makes the entity's ResultSpecLimitID 57.
            int identity = (int)db.GetParameterValue(command, "ResultSpecLimitID");
            // The entity passed in is updated in place; nothing is returned.
            resultSpecLimit.ResultSpecLimitID = identity;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers every parameter that ConstructInsertCommand adds, including the output
            // resultSpecLimitID. A parameter added to the command later needs a matching case
            // here, or mapping its name throws.
            string businessEntityProperty = null;
            // Matching is exact and case-sensitive: "operand1Type" maps to "Operand1Type", but
            // "Operand1Type" would throw.
            switch (dbParameter)
            {
                case "resultSpecLimitID":
                    businessEntityProperty = "ResultSpecLimitID";
                    break;
                case "resultID":
                    businessEntityProperty = "ResultID";
                    break;
                case "specID":
                    businessEntityProperty = "SpecID";
                    break;
                case "specVersionNo":
                    businessEntityProperty = "SpecVersionNo";
                    break;
                case "specName":
                    businessEntityProperty = "SpecName";
                    break;
                case "specElementLimitID":
                    businessEntityProperty = "SpecElementLimitID";
                    break;
                case "operator1":
                    businessEntityProperty = "Operator1";
                    break;
                case "operand1":
                    businessEntityProperty = "Operand1";
                    break;
                case "operand1Type":
                    businessEntityProperty = "Operand1Type";
                    break;
                case "operatorBitwise":
                    businessEntityProperty = "OperatorBitwise";
                    break;
                case "operator2":
                    businessEntityProperty = "Operator2";
                    break;
                case "operand2":
                    businessEntityProperty = "Operand2";
                    break;
                case "operand2Type":
                    businessEntityProperty = "Operand2Type";
                    break;
                case "unitID":
                    businessEntityProperty = "UnitID";
                    break;
                case "comment":
                    businessEntityProperty = "Comment";
                    break;
                case "equation":
                    businessEntityProperty = "Equation";
                    break;
                case "flags":
                    businessEntityProperty = "Flags";
                    break;
                // The cases are not in the order the parameters are added, which makes no
                // difference to a switch.
                case "reportFormat":
                    businessEntityProperty = "ReportFormat";
                    break;
                case "reportFormatPriority":
                    businessEntityProperty = "ReportFormatPriority";
                    break;
                case "createdBy":
                    businessEntityProperty = "CreatedBy";
                    break;
                case "createdOn":
                    businessEntityProperty = "CreatedOn";
                    break;
                case "lastUpdatedBy":
                    businessEntityProperty = "LastUpdatedBy";
                    break;
                case "lastUpdatedOn":
                    businessEntityProperty = "LastUpdatedOn";
                    break;
                case "limitTypeID":
                    businessEntityProperty = "LimitTypeID";
                    break;
                case "conditionAlias":
                    businessEntityProperty = "ConditionAlias";
                    break;

                // Unknown names raise ArgumentException, with the shared InvalidParameterName text
                // as the message and the name as ParamName, so the method never returns null.
                default:
                    throw new ArgumentException( 
						string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), 
						dbParameter);
            }
            return businessEntityProperty;
        }
        #endregion
    }
}
