/*
 * Turns an Analysis entity into an "InsertAnalysis" stored-procedure command, and translates that
 * procedure's parameter names into Analysis property names. AnalysisRepository.Add passes this
 * factory to the base Add for the command. On a SqlException it passes the factory again to
 * HandleSqlException, where the mapper names the property that failed validation. Most properties
 * get exactly one parameter: declared without a value when the property is null, and with the
 * property's value otherwise. AnalysisTypeID and LocationID skip that split and always carry the
 * entity's value.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class AnalysisInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Analysis>
    {
        #region IInsertFactory<Analysis> Members

        public DbCommand ConstructInsertCommand(Database db, Analysis analysis)
        {
            // Every parameter name added below has a matching case label in
            // MapDbParameterToBusinessEntityProperty. A name renamed on only one side can no
            // longer be mapped when the procedure reports a validation error for it.
            DbCommand command = db.GetStoredProcCommand("InsertAnalysis");
            // Each pair of tests is complementary, so exactly one AddInParameter runs per property
            // and no parameter name is added twice. When the value is null, the overload without a
            // value is used.
            if ((analysis.Active == null))
                db.AddInParameter(command, "active", DbType.Boolean);
            if ((!(analysis.Active == null)))
                db.AddInParameter(command, "active", DbType.Boolean, analysis.Active);
            if ((analysis.AnalysisCode == null))
                db.AddInParameter(command, "analysisCode", DbType.String);
            if ((!(analysis.AnalysisCode == null)))
                db.AddInParameter(command, "analysisCode", DbType.String, analysis.AnalysisCode);
            if ((analysis.AnalysisDescription == null))
                db.AddInParameter(command, "analysisDescription", DbType.String);
            if ((!(analysis.AnalysisDescription == null)))
                db.AddInParameter(command, "analysisDescription", DbType.String, analysis.AnalysisDescription);
            if ((analysis.AnalysisName == null))
                db.AddInParameter(command, "analysisName", DbType.String);
            if ((!(analysis.AnalysisName == null)))
                db.AddInParameter(command, "analysisName", DbType.String, analysis.AnalysisName);
            // AnalysisTypeID, and LocationID further down, have no null test. Each is always added
            // with whatever value the entity holds.
            db.AddInParameter(command, "analysisTypeID", DbType.Int32, analysis.AnalysisTypeID);
            if ((analysis.CreatedBy == null))
                db.AddInParameter(command, "createdBy", DbType.String);
            if ((!(analysis.CreatedBy == null)))
                db.AddInParameter(command, "createdBy", DbType.String, analysis.CreatedBy);
            if ((analysis.CreatedOn == null))
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            if ((!(analysis.CreatedOn == null)))
                db.AddInParameter(command, "createdOn", DbType.DateTime, analysis.CreatedOn);
            if ((analysis.LastUpdatedBy == null))
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            if ((!(analysis.LastUpdatedBy == null)))
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, analysis.LastUpdatedBy);
            if ((analysis.LastUpdatedOn == null))
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            if ((!(analysis.LastUpdatedOn == null)))
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, analysis.LastUpdatedOn);
            if ((analysis.Flags == null))
                db.AddInParameter(command, "flags", DbType.Int32);
            if ((!(analysis.Flags == null)))
                db.AddInParameter(command, "flags", DbType.Int32, analysis.Flags);
            db.AddInParameter(command, "locationID", DbType.Int32, analysis.LocationID);
            return command;
        }


        public void SetNewID(Database db, DbCommand command, Analysis analysis)
        {
        }

        /// <summary>
        /// Inverse of the names used in ConstructInsertCommand. It maps each of the eleven
        /// parameter names to the Analysis property of the same name with a capital first letter;
        /// for example "lastUpdatedOn" becomes "LastUpdatedOn". Matching is exact and
        /// case-sensitive, so "AnalysisCode" with a capital A falls to the default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "analysisCode":
                    return "AnalysisCode";
                case "analysisDescription":
                    return "AnalysisDescription";
                case "analysisName":
                    return "AnalysisName";
                case "analysisTypeID":
                    return "AnalysisTypeID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "flags":
                    return "Flags";
                default:
                    // The message is the resource text with nothing formatted into it, and the
                    // unknown name becomes the exception's parameter name. This exception replaces
                    // the validation exception HandleSqlException was about to raise.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
