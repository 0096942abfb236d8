/*
 * Builds the stored-procedure command that inserts one CrossStandardCalculationTemplateDetail,
 * then copies the database-generated key back onto the entity. ConstructInsertCommand binds every
 * entity property as an input parameter and registers a 64-bit output parameter. Once that command
 * has been executed, SetNewID reads the output value into the entity.
 * MapDbParameterToBusinessEntityProperty turns the procedure's parameter names into entity
 * property names, which CrossStandardCalculationTemplateDetailRepository uses to report a
 * validation error against the right property.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Insert - BO: CrossStandardCalculationTemplateDetail

    /// <summary>
    /// Implements both the insert contract and the name mapper, so the same instance can be handed
    /// to the base Add and, on failure, to HandleSqlException.
    /// </summary>
    internal sealed class CrossStandardCalculationTemplateDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<CrossStandardCalculationTemplateDetail>
    {
        #region Public Methods

        public DbCommand ConstructInsertCommand(Database db, CrossStandardCalculationTemplateDetail crossStandardCalculationTemplateDetail)
        {
            // Parameters below are bound by name, so each name must match a parameter declared by
            // this procedure.
            DbCommand command = db.GetStoredProcCommand("InsertCrossStandardCalculationTemplateDetail");

            // The template and element keys are bound without a null check, unlike most of the
            // fields that follow.
            db.AddInParameter(command, "crossStandardCalculationTemplateID", DbType.Int64, crossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateID);
            db.AddInParameter(command, "dependentSchemeElementID", DbType.Int32, crossStandardCalculationTemplateDetail.DependentSchemeElementID);

            // When the property is null, the overload taking only name and type adds the parameter
            // with no value. Otherwise the overload with a value binds it. Every optional field
            // through lastUpdatedOn follows this same pattern.
            if (crossStandardCalculationTemplateDetail.DependentElementSymbol == null)
                db.AddInParameter(command, "dependentElementSymbol", DbType.String);
            else
                db.AddInParameter(command, "dependentElementSymbol", DbType.String, crossStandardCalculationTemplateDetail.DependentElementSymbol);

            // The scheme key is bound directly, with no null branch.
            db.AddInParameter(command, "schemeID", DbType.Int32, crossStandardCalculationTemplateDetail.SchemeID);

            if (crossStandardCalculationTemplateDetail.Equation == null)
                db.AddInParameter(command, "equation", DbType.String);
            else
                db.AddInParameter(command, "equation", DbType.String, crossStandardCalculationTemplateDetail.Equation);

            if (crossStandardCalculationTemplateDetail.Flags == null)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, crossStandardCalculationTemplateDetail.Flags);

            if (crossStandardCalculationTemplateDetail.LocationID == null)
                db.AddInParameter(command, "locationID", DbType.Int32);
            else
                db.AddInParameter(command, "locationID", DbType.Int32, crossStandardCalculationTemplateDetail.LocationID);

            if (crossStandardCalculationTemplateDetail.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, crossStandardCalculationTemplateDetail.CreatedBy);

            if (crossStandardCalculationTemplateDetail.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, crossStandardCalculationTemplateDetail.CreatedOn);

            if (crossStandardCalculationTemplateDetail.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, crossStandardCalculationTemplateDetail.LastUpdatedBy);

            if (crossStandardCalculationTemplateDetail.LastUpdatedOn == null)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, crossStandardCalculationTemplateDetail.LastUpdatedOn);

            // Size 8 is the byte width of an Int64. The procedure is expected to write the new
            // row's key into this output parameter.
            db.AddOutParameter(command, "crossStandardCalculationTemplateDetailID", DbType.Int64, 8);
            return command;
        }

        /// <summary>
        /// Output parameter values are only populated after execution, so this must run after the
        /// command from ConstructInsertCommand has executed. It overwrites the entity's key in
        /// place.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, CrossStandardCalculationTemplateDetail crossStandardCalculationTemplateDetail)
        {
            // The unboxing cast needs the parameter to hold a boxed long. Any other type,
            // including DBNull, makes the cast throw InvalidCastException.
            long crossStandardCalculationTemplateDetailID = (long)db.GetParameterValue(command, "CrossStandardCalculationTemplateDetailID");
            crossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateDetailID = crossStandardCalculationTemplateDetailID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive. For example, "equation" maps to "Equation",
            // while "Equation" falls to the default branch.
            switch (dbParameter)
            {
                case "crossStandardCalculationTemplateDetailID":
                    return "CrossStandardCalculationTemplateDetailID";
                case "crossStandardCalculationTemplateID":
                    return "CrossStandardCalculationTemplateID";
                case "dependentSchemeElementID":
                    return "DependentSchemeElementID";
                case "dependentElementSymbol":
                    return "DependentElementSymbol";
                case "schemeID":
                    return "SchemeID";
                case "equation":
                    return "Equation";
                case "flags":
                    return "Flags";
                case "locationID":
                    return "LocationID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    // An unknown name raises ArgumentException with the resource text as its
                    // message and the unmatched name as ParamName. When this happens inside
                    // HandleSqlException, this exception propagates in place of a
                    // RepositoryValidationException.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion // Public Methods
    }
    #endregion //Insert - BO: CrossStandardCalculationTemplateDetail
}
