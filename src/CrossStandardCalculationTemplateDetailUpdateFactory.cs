/*
 * Builds the stored-procedure command that updates one CrossStandardCalculationTemplateDetail row,
 * binding the entity's key and all its other properties as input parameters. The command is
 * returned for the caller to execute. Unlike the insert factory, it has no output parameter and
 * nothing is written back to the entity. MapDbParameterToBusinessEntityProperty lets
 * CrossStandardCalculationTemplateDetailRepository translate a parameter name reported in a
 * procedure error into the matching entity property name.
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
    #region Update - BO: CrossStandardCalculationTemplateDetail
    /// <summary>
    /// Implements Update factory for CrossStandardCalculationTemplateDetail
    /// </summary>
    internal class CrossStandardCalculationTemplateDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<CrossStandardCalculationTemplateDetail>
    {
        #region IUpdateFactory<CrossStandardCalculationTemplateDetail> Members
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="crossStandardCalculationTemplateDetail">The cross standard calculation template detail.</param>
        public DbCommand ConstructUpdateCommand(Database db, CrossStandardCalculationTemplateDetail crossStandardCalculationTemplateDetail)
        {
            // Parameters are bound by name, so each name below must match a parameter declared by
            // this procedure.
            DbCommand command = db.GetStoredProcCommand("UpdateCrossStandardCalculationTemplateDetail");
            // The key selects the row to change. It is bound without a null check, and so are the
            // template, element and scheme keys that follow.
            db.AddInParameter(command, "crossStandardCalculationTemplateDetailID", DbType.Int64, crossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateDetailID);
            db.AddInParameter(command, "crossStandardCalculationTemplateID", DbType.Int64, crossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateID);
            db.AddInParameter(command, "dependentSchemeElementID", DbType.Int32, crossStandardCalculationTemplateDetail.DependentSchemeElementID);

            // A null property adds the parameter with no value assigned, while a non-null property
            // is bound with its value. Each optional field through lastUpdatedOn repeats this
            // pattern. Whatever the procedure does with a valueless parameter therefore applies to
            // each null property.
            if (crossStandardCalculationTemplateDetail.DependentElementSymbol == null)
                db.AddInParameter(command, "dependentElementSymbol", DbType.String);
            else
                db.AddInParameter(command, "dependentElementSymbol", DbType.String, crossStandardCalculationTemplateDetail.DependentElementSymbol);

            // The scheme key has no null branch, matching the insert factory's handling of the
            // same parameter.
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

            // The audit dates use DbType.DateTime, the same as in the insert command.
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

            // The command is returned without being executed.
            return command; 
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps the name of the Db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive. For example, "locationID" yields "LocationID",
            // but "LocationId" reaches the default branch. The key name is included because the
            // procedure receives the key as an input here.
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
                    // An unmatched name raises ArgumentException carrying that name as ParamName.
                    // Raised inside HandleSqlException, this exception replaces the intended
                    // validation exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
    #endregion
}
