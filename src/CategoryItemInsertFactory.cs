/*
 * Builds the InsertCategoryItem command from a CategoryItem, writes the generated key back into
 * the entity, and maps parameter names to property names for validation errors.
 * CategoryItemRepository.Add passes this factory to the base Add. ConstructInsertCommand must be
 * called and its command executed before SetNewID, because the key exists only in the output
 * parameter after execution.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that constructs the DbCommand object required to add a Category Item to the database. 
	/// </summary>
	internal sealed class CategoryItemInsertFactory : IInsertFactory<CategoryItem>
	{
		public DbCommand ConstructInsertCommand(Database db, CategoryItem categoryItem)
		{
			DbCommand cmd = db.GetStoredProcCommand("InsertCategoryItem");

            db.AddInParameter(cmd, "categoryID", System.Data.DbType.Int32, categoryItem.CategoryID);
            // A null string is added as a typed parameter with no value. A non-null string, even
            // an empty one, is sent as given.
            if (categoryItem.BelongTo == null)
                db.AddInParameter(cmd, "belongTo", System.Data.DbType.String);
            else
                db.AddInParameter(cmd,"belongTo", System.Data.DbType.String, categoryItem.BelongTo);
            if (categoryItem.RecordID == null)
				db.AddInParameter(cmd, "recordID", System.Data.DbType.String);
			else
				db.AddInParameter(cmd,"recordID", System.Data.DbType.String, categoryItem.RecordID);
			if (!categoryItem.CreatedOn.HasValue)
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
			else
                db.AddInParameter(cmd,"createdOn", System.Data.DbType.DateTime, categoryItem.CreatedOn);
            if (categoryItem.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(cmd,"createdBy", System.Data.DbType.String, categoryItem.CreatedBy);
			if (!categoryItem.LastUpdatedOn.HasValue)
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
                db.AddInParameter(cmd,"lastUpdatedOn", System.Data.DbType.DateTime, categoryItem.LastUpdatedOn);
            if (categoryItem.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(cmd,"lastUpdatedBy", System.Data.DbType.String, categoryItem.LastUpdatedBy);

            // This output parameter has no input value and receives the key the procedure assigns.
            // The size 4 matches the byte width of an Int32.
            db.AddOutParameter(cmd, "categoryItemID", System.Data.DbType.Int32, 4);

            return cmd;
        }

        public void SetNewID(Database db, DbCommand command, CategoryItem categoryItem)
        {
            // The unboxing cast to int throws if the output holds DBNull, for example when the
            // procedure set no key.
            int categoryItemID = (int)db.GetParameterValue(command, "CategoryItemID");
            categoryItem.CategoryItemID = categoryItemID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Keys are the parameter names as a validation error reports them, and matching is
                // case-sensitive.
                case "categoryItemID":		
				    return "CategoryItemID";	
			    case "categoryID":			
				    return "CategoryID";		
			    case "belongTo":	
				    return "BelongTo";
			    case "recordID":			
				    return "RecordID";		
			    case "createdOn":			
				    return "CreatedOn";		
			    case "createdBy":			
				    return "CreatedBy";		
			    case "lastUpdatedOn":		
				    return "LastUpdatedOn";		
			    case "lastUpdatedBy":		
				    return "LastUpdatedBy";
                default:
                    // Unknown names throw an ArgumentException that has the resource text as its
                    // message and the name as its ParamName.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
	}
}
