using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region ResultAdditionalUnitInsert Factory

    /// <summary>
    /// Represents a strategy to insert an instance of the <b>ResultAdditionalUnit</b> business entity into the repository.
    /// </summary>
    internal sealed class ResultAdditionalUnitInsertFactory : IInsertFactory<ResultAdditionalUnit>,
												IDbToBusinessEntityNameMapper
    {
        #region IInsertFactory members


        /// <summary>
        /// Constructs an Insert command.
        /// </summary>
        /// <param name="db">A reference to the <b>Database</b> instance, which provides the Create methods for Command instances.</param>
        /// <param name="resultAdditionalUnit">The business entity instance for which to construct the Insert command.</param>
        /// <returns>A <b>DbCommand</b> instance, which represents the constructed Insert command for the specified business entity.</returns>
        public DbCommand ConstructInsertCommand(Database db, ResultAdditionalUnit resultAdditionalUnit)
        {
            // The key is not sent; the procedure generates it and returns it through the output
            // parameter added last.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertResultAdditionalUnit");
            db.AddInParameter(dbCommand, "resultID", DbType.Int64, resultAdditionalUnit.ResultID);
            // A null property adds the parameter with no value, which passes a database NULL to
            // the procedure instead of leaving the parameter out.
            if (resultAdditionalUnit.Entry == null)
                db.AddInParameter(dbCommand, "entry", DbType.Decimal);
            else
                db.AddInParameter(dbCommand, "entry", DbType.Decimal, resultAdditionalUnit.Entry);
            if (resultAdditionalUnit.FormatedEntry == null)
                db.AddInParameter(dbCommand, "formatedEntry", DbType.String);
            else
                db.AddInParameter(dbCommand, "formatedEntry", DbType.String, resultAdditionalUnit.FormatedEntry);
            if (resultAdditionalUnit.UnitID == null)
                db.AddInParameter(dbCommand, "unitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "unitID", DbType.Int32, resultAdditionalUnit.UnitID);
            if (resultAdditionalUnit.DisplayFormat == null)
                db.AddInParameter(dbCommand, "displayFormat", DbType.String);
            else
                db.AddInParameter(dbCommand, "displayFormat", DbType.String, resultAdditionalUnit.DisplayFormat);
            if (resultAdditionalUnit.MinDL == null)
                db.AddInParameter(dbCommand, "minDL", DbType.String);
            else
                db.AddInParameter(dbCommand, "minDL", DbType.String, resultAdditionalUnit.MinDL);
            if (resultAdditionalUnit.MinDLDisplay == null)
                db.AddInParameter(dbCommand, "minDLDisplay", DbType.String);
            else
                db.AddInParameter(dbCommand, "minDLDisplay", DbType.String, resultAdditionalUnit.MinDLDisplay);
            if (resultAdditionalUnit.MaxDL == null)
                db.AddInParameter(dbCommand, "maxDL", DbType.String);
            else
                db.AddInParameter(dbCommand, "maxDL", DbType.String, resultAdditionalUnit.MaxDL);
            if (resultAdditionalUnit.MaxDLDisplay == null)
                db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String);
            else
                db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String, resultAdditionalUnit.MaxDLDisplay);
            if (resultAdditionalUnit.Flags == null)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, resultAdditionalUnit.Flags);
            if (resultAdditionalUnit.Active == null)
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "active", DbType.Boolean, resultAdditionalUnit.Active);
            // Audit columns are sent from the entity, so the caller must fill CreatedOn, CreatedBy
            // and the update fields when they are wanted.
            if (resultAdditionalUnit.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, resultAdditionalUnit.CreatedOn);
            if (resultAdditionalUnit.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, resultAdditionalUnit.CreatedBy);
            if (resultAdditionalUnit.LastUpdatedOn == null)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, resultAdditionalUnit.LastUpdatedOn);
            if (resultAdditionalUnit.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, resultAdditionalUnit.LastUpdatedBy);
            if (resultAdditionalUnit.Name == null)
                db.AddInParameter(dbCommand, "name", DbType.String);
            else
                db.AddInParameter(dbCommand, "name", DbType.String, resultAdditionalUnit.Name);
            if (resultAdditionalUnit.Apply == null)
                db.AddInParameter(dbCommand, "apply", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "apply", DbType.Boolean, resultAdditionalUnit.Apply);
            // Size 8 matches the eight bytes of an Int64 key.
            db.AddOutParameter(dbCommand, "resultAdditionalUnitID", DbType.Int64, 8);
            return dbCommand;

        }

        /// <summary>
        /// Extracts auto-generated identifier value returned by the Insert stored procedure.
        /// </summary>
        /// <param name="db">A reference to the <b>Database</b> instance, which provides the GetParameterValue method for extracting the parameter value.</param>
        /// <param name="command">A reference to database command, which was used to execute the Insert stored procedure.</param>
        /// <param name="resultAdditionalUnit">A reference to the recently inserted instance of the <b>ResultAdditionalUnit</b> entity whose ID to extract.</param>
        public void SetNewID(Database db, DbCommand command, ResultAdditionalUnit resultAdditionalUnit)
        {
            // The name differs in case from the output parameter "resultAdditionalUnitID"; the
            // lookup relies on parameter names being matched without regard to case. The cast
            // throws if the value came back as DBNull.
            long resultAdditionalUnitIDField = (Int64)db.GetParameterValue(command, "ResultAdditionalUnitID");
            resultAdditionalUnit.ResultAdditionalUnitID = resultAdditionalUnitIDField;

        }
        #endregion

        #region IDbToBusinessEntityNameMapper

        /// <summary>
        /// Maps the stored procedure parameter name into the passed entity instance's property name.
        /// We also throw the build in exception, if parameter not found.
        /// </summary>
        /// <param name="dbParameter">Name of the db parameter.</param>
        /// <returns>Business entity property name.</returns>
        /// <exception cref="System.ArgumentException">Invalid parameter name: {dbParameter}.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers every parameter the insert command sends, including the output key, so any
            // name in a validation error resolves to a property.
            switch (dbParameter)
            {
                case "resultAdditionalUnitID": return "ResultAdditionalUnitID";
                case "resultID": return "ResultID";
                case "entry": return "Entry";
                case "formatedEntry": return "FormatedEntry";
                case "unitID": return "UnitID";
                case "displayFormat": return "DisplayFormat";
                case "minDL": return "MinDL";
                case "minDLDisplay": return "MinDLDisplay";
                case "maxDL": return "MaxDL";
                case "maxDLDisplay": return "MaxDLDisplay";
                case "flags": return "Flags";
                case "active": return "Active";
                case "createdOn": return "CreatedOn";
                case "createdBy": return "CreatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "name": return "Name";
                case "apply": return "Apply";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    #endregion
}
