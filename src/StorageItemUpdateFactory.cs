/*
 * Turns an existing StorageItem into a stored-procedure update command that sends the key plus one
 * input parameter per property, with unset properties passed as parameters that carry no value. It
 * declares no output and does not change the entity, so nothing has to be read back after
 * execution. MapDbParameterToBusinessEntityProperty maps a procedure parameter name back to its
 * property, which the repository's SQL error handling uses to name the property in a validation
 * exception. The parameter names and types match the insert factory's inputs, with storageItemID
 * added as an input instead of an output.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides support for updating <see cref="StorageItem"/> objects in the database.
    /// </summary>
	internal class StorageItemUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StorageItem>
	{
        #region Constructors

        public StorageItemUpdateFactory()
        {
        }

        #endregion

        #region IUpdateFactory<StorageItem> Members

        /// <summary>
        /// Each property is sent whether or not it changed, since no change tracking is consulted;
        /// the result depends only on the entity's current values.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, StorageItem storageItem)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateStorageItem");


            // The key goes in as a plain input with no null branch, unlike the insert factory,
            // where storageItemID is an output filled in by the database.
            db.AddInParameter(command, "storageItemID", DbType.Int32, storageItem.StorageItemID);


            // A null string takes the no-value overload, but an empty string is not null and is
            // sent as an empty value. Setting a name to "" and setting it to null therefore reach
            // the procedure differently.
            if (storageItem.StorageItemName == null)
            {
                db.AddInParameter(command, "storageItemName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "storageItemName", DbType.String, storageItem.StorageItemName);
            }


            if (storageItem.StorageItemDescription == null)
            {
                db.AddInParameter(command, "storageItemDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "storageItemDescription", DbType.String, storageItem.StorageItemDescription);
            }


            // Nullable IDs are tested with HasValue; when one is set, boxing the nullable hands
            // the parameter the plain int, say 7, not a wrapper.
            if (!storageItem.StorageItemTemplateID.HasValue)
            {
                db.AddInParameter(command, "storageItemTemplateID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "storageItemTemplateID", DbType.Int32, storageItem.StorageItemTemplateID);
            }


            if (!storageItem.ParentStorageItemID.HasValue)
            {
                db.AddInParameter(command, "parentStorageItemID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "parentStorageItemID", DbType.Int32, storageItem.ParentStorageItemID);
            }


            // Capacity is a nullable Int32 like the IDs, so an unset capacity is not sent as 0.
            if (!storageItem.Capacity.HasValue)
            {
                db.AddInParameter(command, "capacity", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "capacity", DbType.Int32, storageItem.Capacity);
            }


            if (storageItem.Barcode == null)
            {
                db.AddInParameter(command, "barcode", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "barcode", DbType.String, storageItem.Barcode);
            }


            // The dimensions use DbType.Double, so fractional sizes pass through unchanged.
            if (!storageItem.ItemWidth.HasValue)
            {
                db.AddInParameter(command, "itemWidth", DbType.Double);
            }
            else
            {
                db.AddInParameter(command, "itemWidth", DbType.Double, storageItem.ItemWidth);
            }


            if (!storageItem.ItemHeight.HasValue)
            {
                db.AddInParameter(command, "itemHeight", DbType.Double);
            }
            else
            {
                db.AddInParameter(command, "itemHeight", DbType.Double, storageItem.ItemHeight);
            }


            if (!storageItem.ItemLength.HasValue)
            {
                db.AddInParameter(command, "itemLength", DbType.Double);
            }
            else
            {
                db.AddInParameter(command, "itemLength", DbType.Double, storageItem.ItemLength);
            }


            // Flags is sent as one Int32, exactly as held on the entity.
            if (!storageItem.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, storageItem.Flags);
            }


            if (!storageItem.Movable.HasValue)
            {
                db.AddInParameter(command, "movable", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "movable", DbType.Boolean, storageItem.Movable);
            }


            // The creation fields are sent again on every update from the entity's current values;
            // when one is null, its parameter goes without a value.
            if (storageItem.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, storageItem.CreatedBy);
            }


            if (!storageItem.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, storageItem.CreatedOn);
            }


            if (storageItem.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, storageItem.LastUpdatedBy);
            }


            // LastUpdatedOn and LastUpdatedBy are not stamped here; the parameters carry whatever
            // the entity holds when the command is built.
            if (!storageItem.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, storageItem.LastUpdatedOn);
            }


            // Active is a nullable boolean, so it produces true, false, or a no-value parameter.
            if (!storageItem.Active.HasValue)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, storageItem.Active);
            }


            if (storageItem.Unit == null)
            {
                db.AddInParameter(command, "unit", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "unit", DbType.String, storageItem.Unit);
            }


            if (!storageItem.StatusID.HasValue)
            {
                db.AddInParameter(command, "statusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "statusID", DbType.Int32, storageItem.StatusID);
            }


            // TotalWeight goes as Double, the same type as the dimensions.
            if (!storageItem.TotalWeight.HasValue)
            {
                db.AddInParameter(command, "totalWeight", DbType.Double);
            }
            else
            {
                db.AddInParameter(command, "totalWeight", DbType.Double, storageItem.TotalWeight);
            }


            if (!storageItem.LocationID.HasValue)
            {
                db.AddInParameter(command, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "locationID", DbType.Int32, storageItem.LocationID);
            }


            if (!storageItem.ClientID.HasValue)
            {
                db.AddInParameter(command, "clientID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "clientID", DbType.Int32, storageItem.ClientID);
            }


            if (!storageItem.StorageMaterialTypeID.HasValue)
            {
                db.AddInParameter(command, "storageMaterialTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "storageMaterialTypeID", DbType.Int32, storageItem.StorageMaterialTypeID);
            }


            // No null branch here: as in the insert factory, the property is handed straight to
            // the four-argument overload.
            db.AddInParameter(command, "isStorageLocationForDisposal", DbType.Boolean, storageItem.IsStorageLocationForDisposal);


            if (!storageItem.OpenDate.HasValue)
            {
                db.AddInParameter(command, "openDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "openDate", DbType.DateTime, storageItem.OpenDate);
            }


            if (!storageItem.CloseDate.HasValue)
            {
                db.AddInParameter(command, "closeDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "closeDate", DbType.DateTime, storageItem.CloseDate);
            }


            // DivisionID is the only 16-bit parameter, so a value outside -32768 to 32767 cannot
            // be sent as Int16.
            if (!storageItem.DivisionID.HasValue)
            {
                db.AddInParameter(command, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "divisionID", DbType.Int16, storageItem.DivisionID);
            }


            if (storageItem.ItemNameFormat == null)
            {
                db.AddInParameter(command, "itemNameFormat", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "itemNameFormat", DbType.String, storageItem.ItemNameFormat);
            }


            if (!storageItem.TemplateStorageItemID.HasValue)
            {
                db.AddInParameter(command, "templateStorageItemID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "templateStorageItemID", DbType.Int32, storageItem.TemplateStorageItemID);
            }


            // StorageShippingID is the only 64-bit parameter in this command.
            if (!storageItem.StorageShippingID.HasValue)
            {
                db.AddInParameter(command, "storageShippingID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "storageShippingID", DbType.Int64, storageItem.StorageShippingID);
            }


            // No output parameter is declared, so nothing is read back after execution and the
            // entity keeps its existing key.
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The repository's SQL error handling passes the text before the first ':' of a validation
        /// message. For "capacity:..." this returns "Capacity" for the thrown validation exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Exact, case-sensitive match on the camel-case parameter names used in
			// ConstructUpdateCommand.
			switch(dbParameter)
			{
				// The key can be mapped here because it is one of this command's inputs.
				case "storageItemID":
					return "StorageItemID";
					
				case "storageItemName":
					return "StorageItemName";
					
				case "storageItemDescription":
					return "StorageItemDescription";
					
				case "storageItemTemplateID":
					return "StorageItemTemplateID";
					
				case "parentStorageItemID":
					return "ParentStorageItemID";
					
				case "capacity":
					return "Capacity";
					
				case "barcode":
					return "Barcode";
					
				case "itemWidth":
					return "ItemWidth";
					
				case "itemHeight":
					return "ItemHeight";
					
				case "itemLength":
					return "ItemLength";
					
				case "flags":
					return "Flags";
					
				case "movable":
					return "Movable";
					
				case "createdBy":
					return "CreatedBy";
					
				case "createdOn":
					return "CreatedOn";
					
				case "lastUpdatedBy":
					return "LastUpdatedBy";
					
				case "lastUpdatedOn":
					return "LastUpdatedOn";
					
				case "active":
					return "Active";
					
				case "unit":
					return "Unit";
					
				case "statusID":
					return "StatusID";
					
				case "totalWeight":
					return "TotalWeight";
					
				case "locationID":
					return "LocationID";
					
				case "clientID":
					return "ClientID";
					
				case "storageMaterialTypeID":
					return "StorageMaterialTypeID";
					
				// Every input added above needs a case here. A new parameter without one turns a
				// validation error about it into ArgumentException.
				case "isStorageLocationForDisposal":
					return "IsStorageLocationForDisposal";
					
				case "openDate":
					return "OpenDate";
					
				case "closeDate":
					return "CloseDate";
					
				case "divisionID":
					return "DivisionID";
					
				case "itemNameFormat":
					return "ItemNameFormat";
					
				case "templateStorageItemID":
					return "TemplateStorageItemID";
					
				case "storageShippingID":
					return "StorageShippingID";
					
				// The unknown name is carried as ParamName, so whoever catches the
				// ArgumentException can see which name failed to map.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }

        #endregion
    }
}
