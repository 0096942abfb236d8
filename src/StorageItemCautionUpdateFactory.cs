/*
 * Builds the UpdateStorageItemCaution stored procedure command from a StorageItemCaution and maps
 * that procedure's parameter names back to entity property names. The caution repository's Save
 * uses it both to build the update command and as the mapper when an update is rejected with a
 * validation error.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
    internal class StorageItemCautionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution>
    {     
        public StorageItemCautionUpdateFactory() { }
    
        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution storageItemCaution)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateStorageItemCaution");   

			// The two IDs are always sent with a value; only the six optional fields below take
			// the null branch.
			db.AddInParameter(dbCommand, "storageItemCautionID", DbType.Int32, storageItemCaution.StorageItemCautionID);
			db.AddInParameter(dbCommand, "storageItemID", DbType.Int32, storageItemCaution.StorageItemID);
			// A null property adds the parameter through the overload that takes no value, so
			// every parameter name still appears on the command.
			if(storageItemCaution.Caution == null)
			{
				db.AddInParameter(dbCommand, "caution", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "caution", DbType.String, storageItemCaution.Caution);
			}
			if(storageItemCaution.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, storageItemCaution.Flags);
			}
			if(storageItemCaution.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, storageItemCaution.CreatedOn);
			}
			if(storageItemCaution.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, storageItemCaution.CreatedBy);
			}
			if(storageItemCaution.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, storageItemCaution.LastUpdatedOn);
			}
			if(storageItemCaution.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, storageItemCaution.LastUpdatedBy);
			}
			return dbCommand;
		}
				
		/// <summary>
		/// Maps a procedure parameter name to the entity property name, for example 'lastUpdatedBy'
		/// to 'LastUpdatedBy'. Matching is exact and case-sensitive, so 'LastUpdatedBy' as input
		/// falls to the default.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {				
				case "storageItemCautionID":
					return "StorageItemCautionID"; 
					
				case "storageItemID":
					return "StorageItemID"; 
					
				case "caution":
					return "Caution"; 
					
				case "flags":
					return "Flags"; 
					
				case "createdOn":
					return "CreatedOn"; 
					
				case "createdBy":
					return "CreatedBy"; 
					
				case "lastUpdatedOn":
					return "LastUpdatedOn"; 
					
				case "lastUpdatedBy":
					return "LastUpdatedBy"; 
					
                default:
                    // An unknown name throws ArgumentException with the unknown name as ParamName.
                    // HandleSqlException then ends with this exception instead of a
                    // RepositoryValidationException.
                    throw new ArgumentException(string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);                
            }
        }
    }
}   
