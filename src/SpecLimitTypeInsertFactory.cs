/*
 * Builds the InsertSpecLimitType stored-procedure command from a SpecLimitType, reads back the key
 * the database returns, and translates parameter names in database validation errors into property
 * names. SpecLimitTypeRepository.Add passes an instance to the base Add and, on a SqlException, to
 * HandleSqlException as the mapper. ConstructInsertCommand must run first. SetNewID is meaningful
 * only on that same command after it has executed, because the output parameter holds no value
 * until then.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class SpecLimitTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SpecLimitType>
    {
        /// <summary>
        /// Every property except SpecLimitTypeID becomes an input parameter, and the key comes back
        /// through the output parameter added last.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, SpecLimitType specLimitType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSpecLimitType");

            // Both branches add the parameter, so every parameter is present and typed whether or
            // not the property has a value.
            if (specLimitType.SpecID == null)
            {
                db.AddInParameter(dbCommand, "specID", DbType.Int32, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "specID", DbType.Int32, specLimitType.SpecID); 
            }
            if (specLimitType.LimitTypeID == null)
            {
                db.AddInParameter(dbCommand, "limitTypeID", DbType.Int32, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "limitTypeID", DbType.Int32, specLimitType.LimitTypeID); 
            }
            if (specLimitType.DisplayOrder == null)
            {
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int32, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int32, specLimitType.DisplayOrder); 
            }
            if (specLimitType.Comment == null)
            {
                db.AddInParameter(dbCommand, "comment", DbType.String, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "comment", DbType.String, specLimitType.Comment); 
            }
            if (specLimitType.Condition == null)
            {
                db.AddInParameter(dbCommand, "condition", DbType.String, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "condition", DbType.String, specLimitType.Condition); 
            }
            // conditionAlias is written here, although GetSpecLimitTypeSearchSelectionFactory
            // never sends it as a filter.
            if (specLimitType.ConditionAlias == null)
            {
                db.AddInParameter(dbCommand, "conditionAlias", DbType.String, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "conditionAlias", DbType.String, specLimitType.ConditionAlias); 
            }
            if (specLimitType.ConditionColour == null)
            {
                db.AddInParameter(dbCommand, "conditionColour", DbType.String, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "conditionColour", DbType.String, specLimitType.ConditionColour); 
            }
            if (specLimitType.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "flags", DbType.Int32, specLimitType.Flags); 
            }
            if (specLimitType.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "createdBy", DbType.String, specLimitType.CreatedBy); 
            }
            // Audit fields are sent exactly as the entity holds them. Nothing here stamps the
            // current user or time, so whatever the caller set, or NULL, is what goes out.
            if (specLimitType.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, specLimitType.CreatedOn); 
            }
            if (specLimitType.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, specLimitType.LastUpdatedBy); 
            }
            if (specLimitType.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, specLimitType.LastUpdatedOn); 
            }

            // Size 4 is the byte width of an Int32. The parameter is output-only, so it carries no
            // value into the call.
            db.AddOutParameter(dbCommand, "specLimitTypeID", DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// Copies the output parameter into the entity, so after a successful insert the caller's
        /// object carries its new key. The unboxing cast needs an integer; a null or DBNull value
        /// makes it throw, so call this only after the command has run.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SpecLimitType specLimitType)
        {
            int specLimitTypeID = (int)db.GetParameterValue(command, "SpecLimitTypeID");
            specLimitType.SpecLimitTypeID = specLimitTypeID;
        }
		
		/// <summary>
		/// Used for database validation errors: HandleSqlException splits the message at ':' and
		/// maps the first part. For example, "comment:Too long" becomes a validation error on
		/// Comment with the text "Too long".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "specLimitTypeID":
                    return "SpecLimitTypeID";
                case "specID":
                    return "SpecID";
                case "limitTypeID":
                    return "LimitTypeID";
                case "displayOrder":
                    return "DisplayOrder";
                case "comment":
                    return "Comment";
                case "condition":
                    return "Condition";
                case "conditionAlias":
                    return "ConditionAlias";
                case "conditionColour":
                    return "ConditionColour";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                // Names outside the thirteen listed throw ArgumentException carrying the unmatched
                // name, and matching is case-sensitive.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
