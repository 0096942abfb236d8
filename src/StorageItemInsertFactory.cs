/*
 * Turns a StorageItem into a stored-procedure insert command and, after it runs, copies the
 * database-generated key back onto the entity. ConstructInsertCommand adds one input parameter per
 * entity property, sending an unset value as a parameter with no value, and declares an integer
 * output parameter for the new key. SetNewID then reads that output from the same command, so the
 * order of use is construct, execute, then SetNewID. MapDbParameterToBusinessEntityProperty turns
 * a procedure parameter name back into a property name, which the repository uses when a procedure
 * raises a validation error naming a parameter.
 */
using System;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides support for inserting <see cref="StorageItem"/> objects into the database.
    /// </summary>
	internal sealed class StorageItemInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<StorageItem>
	{
        #region Constructors

        public StorageItemInsertFactory()
        {
        }

        #endregion

        #region IInsertFactory<StorageItem> Members

        /// <summary>
        /// Reads the entity without changing it. Audit fields such as CreatedBy and CreatedOn are
        /// sent exactly as set on the entity, with nothing filled in here.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, StorageItem storageItem)
        {
            DbCommand command = db.GetStoredProcCommand("InsertStorageItem");


            // String properties are tested against null, so an empty string is still sent as an
            // empty value and only null takes the no-value overload.
            if (storageItem.StorageItemName == null)
            {
                // The three-argument overload declares the parameter and its type but supplies no
                // value; this is how an unset property reaches the procedure.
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


            // Nullable value properties are tested with HasValue and use the same no-value path,
            // so an unset ID is never sent as 0.
            if (!storageItem.StorageItemTemplateID.HasValue)
            {
                db.AddInParameter(command, "storageItemTemplateID", DbType.Int32);
            }
            else
            {
                // Boxing a nullable that has a value yields the plain int, so the parameter
                // receives, say, 12 rather than a Nullable wrapper.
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


            // The three dimensions go as DbType.Double, so a fractional width such as 2.5 is sent
            // unchanged and the procedure's parameters must accept floating-point values.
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


            // Flags is sent as a single Int32 with no interpretation here; whatever number is on
            // the entity reaches the procedure unchanged.
            if (!storageItem.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, storageItem.Flags);
            }


            // Movable, like Active further down, is a nullable boolean with three outcomes: true,
            // false, or a parameter with no value.
            if (!storageItem.Movable.HasValue)
            {
                db.AddInParameter(command, "movable", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "movable", DbType.Boolean, storageItem.Movable);
            }


            if (storageItem.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, storageItem.CreatedBy);
            }


            // Dates go as DbType.DateTime with the value exactly as held on the entity; no
            // conversion happens here.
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


            if (!storageItem.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, storageItem.LastUpdatedOn);
            }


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


            // TotalWeight is a Double like the dimensions, while the ID fields around it are
            // Int32.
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


            // Unlike its neighbours, this parameter has no null branch. Whatever the property
            // holds is passed straight to the four-argument overload.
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


            // DivisionID is the only 16-bit parameter, so its value must lie within the Int16
            // range, -32768 to 32767.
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


            // StorageShippingID is the only 64-bit input, so it takes Int64 while the other ID
            // parameters are Int32.
            if (!storageItem.StorageShippingID.HasValue)
            {
                db.AddInParameter(command, "storageShippingID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "storageShippingID", DbType.Int64, storageItem.StorageShippingID);
            }


            // Size 4 is the byte width of an Int32. SetNewID reads this parameter back after
            // execution, so the procedure must assign the new key to it.
            db.AddOutParameter(command, "storageItemID", System.Data.DbType.Int32, 4);

            return command;
        }

        /// <summary>
        /// Must run after the command built by ConstructInsertCommand has executed, and on that
        /// same command object, because only execution fills in the output value.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, StorageItem storageItem)
        {
            // The direct cast needs a non-null integer output; a database null here makes the cast
            // throw InvalidCastException.
            int newID = (int)db.GetParameterValue(command, "StorageItemID");
			// Writing the key back lets the caller keep using the same StorageItem instance, for
			// example passing it to Save, whose update command sends StorageItemID.
			storageItem.StorageItemID = newID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Called by the repository's SQL error handling with the text before the first ':' of a
        /// validation message. For "barcode:..." it returns "Barcode", which then names the
        /// property on the thrown validation exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Matching is exact and case-sensitive: "storageItemID" maps, but "StorageItemID"
			// falls through to the default branch.
			switch(dbParameter)
			{
				// The output key's name is listed too, so an error raised about storageItemID
				// still maps even though it is not an input here.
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
					
				// Each case turns the camel-case parameter name into the property name by
				// capitalising its first letter. A parameter added to ConstructInsertCommand needs
				// a matching case, or errors naming it become ArgumentException.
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
					
				// An unknown name throws ArgumentException carrying that name as ParamName. Inside
				// the repository's error handling, this replaces the validation exception it would
				// otherwise throw.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }

        #endregion
    }
}
