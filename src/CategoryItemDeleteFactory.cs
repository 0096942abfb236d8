/*
 * Builds the DeleteCategoryItem stored-procedure command from a category item ID, and maps that
 * one parameter name back to the entity property when the procedure reports a validation error.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that constructs the DbCommand object required to delete a Category Item from the database. 
	/// </summary>
	internal sealed class CategoryItemDeleteFactory : IDeleteFactory<int>
	{
		public DbCommand ConstructDeleteCommand(Database db, int CategoryItemID)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteCategoryItem");

            db.AddInParameter(cmd, "CategoryItemID", System.Data.DbType.Int32, CategoryItemID);
		
			return cmd;
		}

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "CategoryItemID":		
                    return "CategoryItemID";	
                default:
                    // Only the exact, case-sensitive "CategoryItemID" maps. Any other name throws
                    // an ArgumentException whose message is the resource text and whose ParamName
                    // is the name that failed.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
	}
}
