/*
 * Builds the update command for an existing SQCActionRuleItem and maps its parameter names back to
 * property names for error reporting. The item's SQCActionRuleItemID is always sent with its value
 * and selects the row. The other eleven fields are added with a value, or with no value when the
 * property is null. Unlike the insert factory, there is no output parameter and no ID to copy
 * back. The twelve mapper cases match the twelve parameters added, so
 * SQCActionRuleItemRepository.HandleSqlException can resolve a validation error for any of them.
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
	internal class SQCActionRuleItemUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SQCActionRuleItem>
	{
		/// <summary>
        /// Constructs a command that can be used to update a SQCActionRuleItem
        /// </summary>
        /// <param name="db"></param>
        /// <param name="sQCActionRuleItem"></param>
        /// <returns></returns>
        public DbCommand ConstructUpdateCommand(Database db, SQCActionRuleItem sQCActionRuleItem)
        {
            // The command targets UpdateSQCActionRuleItem. It is only built here, and the caller
            // executes it.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSQCActionRuleItem");
            // The key is added without a null branch, so it is always passed as the item currently
            // holds it.
            db.AddInParameter(dbCommand, "sQCActionRuleItemID", DbType.Int32, sQCActionRuleItem.SQCActionRuleItemID);
            // When SQCActionRuleID is null, the parameter is declared with only a name and type.
            // Otherwise it carries the value. The remaining fields repeat this two-branch rule, so
            // every parameter exists on the command either way.
            if (sQCActionRuleItem.SQCActionRuleID == null) { db.AddInParameter(dbCommand, "sQCActionRuleID", DbType.Int32); } else { db.AddInParameter(dbCommand, "sQCActionRuleID", DbType.Int32, sQCActionRuleItem.SQCActionRuleID); }
            if (sQCActionRuleItem.DataPointTypeID == null) { db.AddInParameter(dbCommand, "dataPointTypeID", DbType.Int32); } else { db.AddInParameter(dbCommand, "dataPointTypeID", DbType.Int32, sQCActionRuleItem.DataPointTypeID); }
            if (sQCActionRuleItem.SQCActionID == null) { db.AddInParameter(dbCommand, "sQCActionID", DbType.Int32); } else { db.AddInParameter(dbCommand, "sQCActionID", DbType.Int32, sQCActionRuleItem.SQCActionID); }
            if (sQCActionRuleItem.Expression == null) { db.AddInParameter(dbCommand, "expression", DbType.String); } else { db.AddInParameter(dbCommand, "expression", DbType.String, sQCActionRuleItem.Expression); }
            if (sQCActionRuleItem.Sequence == null) { db.AddInParameter(dbCommand, "sequence", DbType.Int32); } else { db.AddInParameter(dbCommand, "sequence", DbType.Int32, sQCActionRuleItem.Sequence); }
            if (sQCActionRuleItem.Active == null) { db.AddInParameter(dbCommand, "active", DbType.Boolean); } else { db.AddInParameter(dbCommand, "active", DbType.Boolean, sQCActionRuleItem.Active); }
            if (sQCActionRuleItem.Flags == null) { db.AddInParameter(dbCommand, "flags", DbType.Int32); } else { db.AddInParameter(dbCommand, "flags", DbType.Int32, sQCActionRuleItem.Flags); }
            if (sQCActionRuleItem.CreatedOn == null) { db.AddInParameter(dbCommand, "createdOn", DbType.DateTime); } else { db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, sQCActionRuleItem.CreatedOn); }
            if (sQCActionRuleItem.CreatedBy == null) { db.AddInParameter(dbCommand, "createdBy", DbType.String); } else { db.AddInParameter(dbCommand, "createdBy", DbType.String, sQCActionRuleItem.CreatedBy); }
            if (sQCActionRuleItem.LastUpdatedOn == null) { db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime); } else { db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sQCActionRuleItem.LastUpdatedOn); }
            if (sQCActionRuleItem.LastUpdatedBy == null) { db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String); } else { db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sQCActionRuleItem.LastUpdatedBy); }
            // The finished command carries twelve input parameters and nothing to read back.
            return dbCommand;
        }

        /// <summary>
        /// Resolves database parameters to business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names are matched case-sensitively against the lower-camel parameter names used
            // above. For example, "sequence" maps to "Sequence".
            switch (dbParameter)
            {
                case "sQCActionRuleItemID" : { return "SQCActionRuleItemID"; }
				case "sQCActionRuleID" : { return "SQCActionRuleID"; }
				case "dataPointTypeID" : { return "DataPointTypeID"; }
				case "sQCActionID" : { return "SQCActionID"; }
				case "expression" : { return "Expression"; }
				case "sequence" : { return "Sequence"; }
				case "active" : { return "Active"; }
				case "flags" : { return "Flags"; }
				case "createdOn" : { return "CreatedOn"; }
				case "createdBy" : { return "CreatedBy"; }
				case "lastUpdatedOn" : { return "LastUpdatedOn"; }
				case "lastUpdatedBy" : { return "LastUpdatedBy"; }
                default        : 
                {
                // Any other name throws ArgumentException carrying the resource message, so an
                // error that names an unknown parameter is not silently attributed to a property.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
            }
        }
    }
}
