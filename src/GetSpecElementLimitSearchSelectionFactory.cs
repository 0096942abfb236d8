/*
 * Builds the paged search command for the GetSpecElementLimitSearch stored procedure from a
 * GetSpecElementLimitSearchIdentity, one input parameter per identity property, and maps the
 * procedure's camel-case parameter names back to SpecElementLimit property names. The repository's
 * search method builds the identity from its arguments and passes this factory to Find. If SQL
 * Server raises a validation error, the repository calls the mapper with the parameter name taken
 * from the error message so the error can be reported against a business property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a SelectCommand for a GetSpecElementLimitSearch
    /// </summary>
    internal sealed class GetSpecElementLimitSearchSelectionFactory : ISelectionFactory<GetSpecElementLimitSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members
        /// <summary>
        /// Values go straight from the identity with no null checks, unlike the insert and update
        /// factories; a criterion left unset is passed as whatever the identity holds, and the
        /// procedure decides how to treat it.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSpecElementLimitSearchIdentity domainObject)
        {
            // The names added below must match the stored procedure's own parameter names, so a
            // rename on either side breaks the call.
            DbCommand selectCommand = db.GetStoredProcCommand("GetSpecElementLimitSearch");
            db.AddInParameter(selectCommand, "specElementLimitID", DbType.Int32, domainObject.SpecElementLimitID);
            db.AddInParameter(selectCommand, "specID", DbType.Int32, domainObject.SpecID);
            db.AddInParameter(selectCommand, "specElementID", DbType.Int32, domainObject.SpecElementID);
            db.AddInParameter(selectCommand, "specLimitTypeID", DbType.Int32, domainObject.SpecLimitTypeID);
            db.AddInParameter(selectCommand, "operator1", DbType.String, domainObject.Operator1);
            db.AddInParameter(selectCommand, "operand1", DbType.String, domainObject.Operand1);
            db.AddInParameter(selectCommand, "operand1Type", DbType.String, domainObject.Operand1Type);
            db.AddInParameter(selectCommand, "operatorBitwise", DbType.String, domainObject.OperatorBitwise);
            db.AddInParameter(selectCommand, "operator2", DbType.String, domainObject.Operator2);
            db.AddInParameter(selectCommand, "operand2", DbType.String, domainObject.Operand2);
            db.AddInParameter(selectCommand, "operand2Type", DbType.String, domainObject.Operand2Type);
            db.AddInParameter(selectCommand, "unitID", DbType.Int32, domainObject.UnitID);
            db.AddInParameter(selectCommand, "comment", DbType.String, domainObject.Comment);
            db.AddInParameter(selectCommand, "equation", DbType.String, domainObject.Equation);
            db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);
            return selectCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Turns a parameter name from a validation error into the matching property name, for
            // example operand1Type becomes Operand1Type; the comparison is exact and
            // case-sensitive, so SpecID would fall through to the default.
            switch (dbParameter)
            {
                case "specElementLimitID":
                    return "SpecElementLimitID";
                case "specID":
                    return "SpecID";
                case "specElementID":
                    return "SpecElementID";
                case "specLimitTypeID":
                    return "SpecLimitTypeID";
                case "operator1":
                    return "Operator1";
                case "operand1":
                    return "Operand1";
                case "operand1Type":
                    return "Operand1Type";
                case "operatorBitwise":
                    return "OperatorBitwise";
                case "operator2":
                    return "Operator2";
                case "operand2":
                    return "Operand2";
                case "operand2Type":
                    return "Operand2Type";
                case "unitID":
                    return "UnitID";
                case "comment":
                    return "Comment";
                case "equation":
                    return "Equation";
                case "reportFormat":
                    return "ReportFormat";
                case "reportFormatPriority":
                    return "ReportFormatPriority";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // Any name not listed, including null or an empty string, raises
                // ArgumentException, which replaces the original SQL error for the caller.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
