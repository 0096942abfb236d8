/*
 * Builds the insert command for a SQCActionRuleItem and copies the generated key back onto the
 * item. ConstructInsertCommand adds eleven input parameters and one output parameter for the new
 * ID. SetNewID reads that output parameter and stores it on the same item, so it only makes sense
 * once the command has run. MapDbParameterToBusinessEntityProperty translates parameter names into
 * property names. SQCActionRuleItemRepository.HandleSqlException uses it on the text before the
 * first ':' of a validation error. For example, an error starting "expression:" is reported
 * against "Expression".
 */
using System;
using System.Data.SqlTypes;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SQCActionRuleItemInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SQCActionRuleItem>
    {
        /// <summary>
        /// Constructs a command that can be used to insert a SQCActionRuleItem
        /// </summary>
        /// <param name="db"></param>
        /// <param name="sQCActionRuleItem"></param>
        /// <returns></returns>
        public DbCommand ConstructInsertCommand(Database db, SQCActionRuleItem sQCActionRuleItem)
        {
            // The command targets the InsertSQCActionRuleItem procedure. Parameters are appended
            // in the order below.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSQCActionRuleItem");
            // Each optional property has two branches. When it is null, the parameter is added
            // with only a name and type and no value. Otherwise it is added with the property's
            // value. Every parameter is therefore present on the command whether or not the item
            // has data for it.
            if (sQCActionRuleItem.SQCActionRuleID == null) { db.AddInParameter(dbCommand, "sQCActionRuleID", DbType.Int32); }
            else { db.AddInParameter(dbCommand, "sQCActionRuleID", DbType.Int32, sQCActionRuleItem.SQCActionRuleID); }
            if (sQCActionRuleItem.DataPointTypeID == null) { db.AddInParameter(dbCommand, "dataPointTypeID", DbType.Int32); }
            else { db.AddInParameter(dbCommand, "dataPointTypeID", DbType.Int32, sQCActionRuleItem.DataPointTypeID); }
            if (sQCActionRuleItem.SQCActionID == null) { db.AddInParameter(dbCommand, "sQCActionID", DbType.Int32); }
            else { db.AddInParameter(dbCommand, "sQCActionID", DbType.Int32, sQCActionRuleItem.SQCActionID); }
            // Expression is a string and follows the same rule: a null string is added without a
            // value, while an empty string takes the value branch.
            if (sQCActionRuleItem.Expression == null) { db.AddInParameter(dbCommand, "expression", DbType.String); }
            else { db.AddInParameter(dbCommand, "expression", DbType.String, sQCActionRuleItem.Expression); }
            if (sQCActionRuleItem.Sequence == null) { db.AddInParameter(dbCommand, "sequence", DbType.Int32); }
            else { db.AddInParameter(dbCommand, "sequence", DbType.Int32, sQCActionRuleItem.Sequence); }
            if (sQCActionRuleItem.Active == null) { db.AddInParameter(dbCommand, "active", DbType.Boolean); }
            else { db.AddInParameter(dbCommand, "active", DbType.Boolean, sQCActionRuleItem.Active); }
            if (sQCActionRuleItem.Flags == null) { db.AddInParameter(dbCommand, "flags", DbType.Int32); }
            else { db.AddInParameter(dbCommand, "flags", DbType.Int32, sQCActionRuleItem.Flags); }
            // Audit fields are sent from the item as well, so whatever the caller put in CreatedOn
            // and CreatedBy goes to the procedure unchanged.
            if (sQCActionRuleItem.CreatedOn == null) { db.AddInParameter(dbCommand, "createdOn", DbType.DateTime); }
            else { db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, sQCActionRuleItem.CreatedOn); }
            if (sQCActionRuleItem.CreatedBy == null) { db.AddInParameter(dbCommand, "createdBy", DbType.String); }
            else { db.AddInParameter(dbCommand, "createdBy", DbType.String, sQCActionRuleItem.CreatedBy); }
            if (sQCActionRuleItem.LastUpdatedOn == null) { db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime); }
            else { db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sQCActionRuleItem.LastUpdatedOn); }
            if (sQCActionRuleItem.LastUpdatedBy == null) { db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String); }
            else { db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sQCActionRuleItem.LastUpdatedBy); }
            // The new key comes back through an output parameter of size 4, the byte width of an
            // Int32. SetNewID reads this value after execution.
            db.AddOutParameter(dbCommand, "sQCActionRuleItemID", DbType.Int32, 0x4);
            return dbCommand;
        }

        /// <summary>
        /// Assigns the identity to a newly inserted SQCActionRuleItem object
        /// </summary>
        /// <param name="db"></param>
        /// <param name="command"></param>
        /// <param name="sQCActionRuleItem"></param>
        public void SetNewID(Database db, DbCommand command, SQCActionRuleItem sQCActionRuleItem)
        {
            // GetParameterValue returns an object that is cast straight to int, so the value must
            // be a non-null integer. It is written back onto the same item instance the command
            // was built from.
            int sQCActionRuleItemID = (int)db.GetParameterValue(command, "SQCActionRuleItemID");
            sQCActionRuleItem.SQCActionRuleItemID = sQCActionRuleItemID;
        }

        /// <summary>
        /// Resolves database parameters to business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The mapper covers the eleven input parameter names and the output ID, twelve cases
            // in all. Each case returns the matching PascalCase property name.
            switch (dbParameter)
            {
                case "sQCActionRuleItemID": { return "SQCActionRuleItemID"; }
                case "sQCActionRuleID": { return "SQCActionRuleID"; }
                case "dataPointTypeID": { return "DataPointTypeID"; }
                case "sQCActionID": { return "SQCActionID"; }
                case "expression": { return "Expression"; }
                case "sequence": { return "Sequence"; }
                case "active": { return "Active"; }
                case "flags": { return "Flags"; }
                case "createdOn": { return "CreatedOn"; }
                case "createdBy": { return "CreatedBy"; }
                case "lastUpdatedOn": { return "LastUpdatedOn"; }
                case "lastUpdatedBy": { return "LastUpdatedBy"; }
                // Any name not listed throws ArgumentException. A validation error that names an
                // unmapped parameter therefore surfaces as this exception instead of a
                // RepositoryValidationException.
                default: { throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter); }
            }
        }
    }
}
