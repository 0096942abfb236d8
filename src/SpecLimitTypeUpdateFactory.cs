/*
 * Builds the UpdateSpecLimitType stored-procedure command, which writes every field of an existing
 * SpecLimitType keyed by its SpecLimitTypeID. It also maps parameter names from database
 * validation errors back to property names. SpecLimitTypeRepository.Save hands an instance to the
 * base Save and, on a SqlException, to HandleSqlException. Unlike the insert factory, it adds no
 * output parameter and has no step after execution, because the key is already on the entity.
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

    internal class SpecLimitTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SpecLimitType>
    {
        /// <summary>
        /// Every property is sent, so a property left null on the entity is passed as NULL. There
        /// is no way to mark a field as not changing, so callers should start from a fully loaded
        /// entity.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, SpecLimitType specLimitType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSpecLimitType");

            // The key is added first and, unlike the other fields, without a null check. It
            // identifies the row, so it must be the ID the entity was loaded or inserted with.
            db.AddInParameter(dbCommand, "specLimitTypeID", DbType.Int32, specLimitType.SpecLimitTypeID);
            // Both branches add the same typed parameter, so every parameter is on the command
            // whether or not the entity has a value.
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
            // CreatedBy and CreatedOn are sent on every update as well, so an entity whose audit
            // fields were never loaded passes them as NULL.
            if (specLimitType.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "createdBy", DbType.String, specLimitType.CreatedBy); 
            }
            if (specLimitType.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, null);
            }
            else 
            { 
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, specLimitType.CreatedOn); 
            }
            // LastUpdatedBy and LastUpdatedOn are taken from the entity as they stand, and nothing
            // here refreshes them.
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
            // The parameter names match those of SpecLimitTypeInsertFactory, except that
            // specLimitTypeID is an input here rather than an output.
            return dbCommand;
        }
		
		/// <summary>
		/// Maps the thirteen lowercase-first parameter names to property names for
		/// HandleSqlException. For example, "displayOrder:Must be positive" is split at ':' and
		/// reported against DisplayOrder.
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
                // Any other name, including a differently cased one such as "DisplayOrder", throws
                // ArgumentException with that name as ParamName.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
