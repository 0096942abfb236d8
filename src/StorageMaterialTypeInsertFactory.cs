/*
 * Builds the insert command for a StorageMaterialType and copies the database-generated key back
 * onto it. ConstructInsertCommand adds one input parameter per property, except the key, which is
 * registered as an output parameter. SetNewID must run with the same command after it has
 * executed, since only then does storageMaterialTypeID hold the new value. The name mapper turns
 * procedure parameter names into property names.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class StorageMaterialTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<StorageMaterialType>
	{
		public DbCommand ConstructInsertCommand(Database db,StorageMaterialType storageMaterialType)
		{
			DbCommand command = db.GetStoredProcCommand("InsertStorageMaterialType");
					
            // Each optional property chooses between two AddInParameter overloads: the one without
            // a value when the property is null, the one with the value otherwise. The parameter
            // is therefore present either way.
            if(storageMaterialType.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, storageMaterialType.CreatedBy);
            }            
            // Nullable value properties such as CreatedOn are tested with HasValue; reference
            // properties like CreatedBy are tested against null.
            if(!storageMaterialType.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, storageMaterialType.CreatedOn);
            }            
            if(!storageMaterialType.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, storageMaterialType.Flags);
            }            
            if(storageMaterialType.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, storageMaterialType.LastUpdatedBy);
            }            
            if(!storageMaterialType.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, storageMaterialType.LastUpdatedOn);
            }            
            // LocationID is added without a null test, as whatever the property holds.
            db.AddInParameter(command, "locationID", DbType.Int32, storageMaterialType.LocationID);
            // The fourth argument of AddOutParameter is the parameter size, here taken from the
            // entity's current StorageMaterialTypeID; the procedure's output fills the value.
            db.AddOutParameter(command, "storageMaterialTypeID", DbType.Int32, storageMaterialType.StorageMaterialTypeID);
            // The name property goes out as storageMaterialName, the same name the reading
            // factories use for this column.
            if(storageMaterialType.StorageMaterialTypeName == null)
            {
                db.AddInParameter(command, "storageMaterialName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "storageMaterialName", DbType.String, storageMaterialType.StorageMaterialTypeName);
            }            
            if(!storageMaterialType.Active.HasValue)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, storageMaterialType.Active);
            }            
            if(storageMaterialType.Abbreviation == null)
            {
                db.AddInParameter(command, "abbreviation", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "abbreviation", DbType.String, storageMaterialType.Abbreviation);
            }
                        
			return command;
		}

		/// <summary>
		/// Reads storageMaterialTypeID back from the executed command and writes it to the entity
		/// passed in. A value that is not a boxed Int32, such as DBNull, makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, StorageMaterialType storageAction)
		{
			System.Int32 newID = (System.Int32)db.GetParameterValue(command, "storageMaterialTypeID");
			
            storageAction.StorageMaterialTypeID = newID;            
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Names the command does not send, such as storageActionName, appear here, while
			// storageMaterialTypeID does not and so throws.
			switch (dbParameter)
			{
				case "createdBy":
                    return "CreatedBy";
				case "createdOn":
                    return "CreatedOn";
				case "flags":
                    return "Flags";
				case "lastUpdatedBy":
                    return "LastUpdatedBy";
				case "lastUpdatedOn":
                    return "LastUpdatedOn";
				case "locationID":
                    return "LocationID";
				case "storageActionDescription":
                    return "StorageMaterialTypeDescription";
				// storageActionName and storageMaterialName both map to StorageMaterialTypeName,
				// so two database names lead to one property.
				case "storageActionName":
                    return "StorageMaterialTypeName";
				case "active":
                    return "Active";
				case "abbreviation":
                    return "Abbreviation";
				case "storageMaterialName":
                    return "StorageMaterialTypeName";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
