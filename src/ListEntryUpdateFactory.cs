namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed. Suppression is OK here.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
    internal class ListEntryUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ListEntry>
    {
        //---------------------------------------------------------------------
        // Methods
        //---------------------------------------------------------------------
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The database that has the stored procedure.</param>
        /// <param name="listEntry">The ListEntry with the data to update.</param>
        /// <returns>The DbCommand to execute the stored procedure with.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public System.Data.Common.DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, ListEntry listEntry)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateListEntry");
            //
			// Add Parameters
			//

            // createdBy
			if (listEntry.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
    			db.AddInParameter(dbCommand, "createdBy", DbType.String, listEntry.CreatedBy);
			}
            // createdOn
			if (!listEntry.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
    			db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, listEntry.CreatedOn);
			}
            // displayValue
			if (listEntry.DisplayValue == null)
			{
				db.AddInParameter(dbCommand, "displayValue", DbType.String);
			}
			else
			{
    			db.AddInParameter(dbCommand, "displayValue", DbType.String, listEntry.DisplayValue);
			}
            // flags
			if (!listEntry.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
    			db.AddInParameter(dbCommand, "flags", DbType.Int32, listEntry.Flags);
			}
            // lastUpdatedBy
			if (listEntry.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
    			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, listEntry.LastUpdatedBy);
			}
            // lastUpdatedOn
			if (!listEntry.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
    			db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, listEntry.LastUpdatedOn);
			}
            // listEntryID
			db.AddInParameter(dbCommand, "listEntryID", DbType.Int32, listEntry.ListEntryID);
            // listTypeID
			db.AddInParameter(dbCommand, "listTypeID", DbType.Int32, listEntry.ListTypeID);
            // locationID
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, listEntry.LocationID);
            // sequence
			if (!listEntry.Sequence.HasValue)
			{
				db.AddInParameter(dbCommand, "sequence", DbType.Int32);
			}
			else
			{
    			db.AddInParameter(dbCommand, "sequence", DbType.Int32, listEntry.Sequence);
			}
            // storeValue
			if (listEntry.StoreValue == null)
			{
				db.AddInParameter(dbCommand, "storeValue", DbType.String);
			}
			else
			{
    			db.AddInParameter(dbCommand, "storeValue", DbType.String, listEntry.StoreValue);
			}
            // description
			if (listEntry.Description == null)
			{
				db.AddInParameter(dbCommand, "description", DbType.String);
			}
			else
			{
    			db.AddInParameter(dbCommand, "description", DbType.String, listEntry.Description);
			}
            // parentID
			if (!listEntry.ParentID.HasValue)
			{
				db.AddInParameter(dbCommand, "parentID", DbType.Int32);
			}
			else
			{
    			db.AddInParameter(dbCommand, "parentID", DbType.Int32, listEntry.ParentID);
			}
            // divisionID
			if (!listEntry.DivisionID.HasValue)
			{
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
			}
			else
			{
    			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, listEntry.DivisionID);
			}
            // ordinalValue
			if (!listEntry.OrdinalValue.HasValue)
			{
				db.AddInParameter(dbCommand, "ordinalValue", DbType.Int32);
			}
			else
			{
    			db.AddInParameter(dbCommand, "ordinalValue", DbType.Int32, listEntry.OrdinalValue);
			}
            //
			// Done constructing the update command
			//
		    return dbCommand;
        }

        /// <summary>
        /// Maps the database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The business entity property name.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "displayValue":
                    return "DisplayValue";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "listEntryID":
                    return "ListEntryID";
                case "listTypeID":
                    return "ListTypeID";
                case "locationID":
                    return "LocationID";
                case "sequence":
                    return "Sequence";
                case "storeValue":
                    return "StoreValue";
                case "description":
                    return "Description";
                case "parentID":
                    return "ParentID";
                case "divisionID":
                    return "DivisionID";
                case "ordinalValue":
                    return "OrdinalValue";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
