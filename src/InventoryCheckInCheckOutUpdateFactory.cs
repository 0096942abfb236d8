/*
 * Turns an existing InventoryCheckInCheckOut into a call to the UpdateInventoryCheckInCheckOut
 * stored procedure, identifying the row by its Int64 key and sending every other field as its new
 * value. It also maps the parameter name in a validation error back to the entity property. The
 * parameter set mirrors the insert factory's, except that the key is an input here and there is no
 * output parameter or ID write-back.
 */
using System;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class InventoryCheckInCheckOutUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InventoryCheckInCheckOut>
  {
    #region Constructors
    public InventoryCheckInCheckOutUpdateFactory()
    {
    }
    #endregion
    #region IUpdateFactory Members

    /// <summary>
    /// All fields are sent on every call, so the procedure receives the entity's full current state
    /// rather than only the fields that changed; a field that is null on the entity is sent with no
    /// value.
    /// </summary>
    public DbCommand ConstructUpdateCommand(Database db, InventoryCheckInCheckOut inventoryCheckInCheckOut)
    {
      // here InventoryCheckInCheckOutID is Primary Key
      DbCommand updateCommand = db.GetStoredProcCommand("UpdateInventoryCheckInCheckOut");
      // The key is bound directly from the entity, so it must already hold the ID of an existing
      // row, such as the one the insert factory's SetNewID writes back.
      db.AddInParameter(updateCommand, "inventoryCheckInCheckOutID", DbType.Int64, inventoryCheckInCheckOut.InventoryCheckInCheckOutID);
      // InventoryID, like the key, is bound with no null check.
      db.AddInParameter(updateCommand, "inventoryID", DbType.Int32, inventoryCheckInCheckOut.InventoryID);
      // Nullable value fields use HasValue: no value gives a parameter declared only by its type,
      // otherwise the value is bound. Example: UnitID null adds unitID with no value, and UnitID 3
      // binds 3.
      if (!(inventoryCheckInCheckOut.ItemID.HasValue)) {
        db.AddInParameter(updateCommand, "itemID", DbType.Int32);
      } else {
        db.AddInParameter(updateCommand, "itemID", DbType.Int32, inventoryCheckInCheckOut.ItemID);
      }
      if (!(inventoryCheckInCheckOut.Quantity.HasValue)) {
        db.AddInParameter(updateCommand, "quantity", DbType.Decimal);
      } else {
        db.AddInParameter(updateCommand, "quantity", DbType.Decimal, inventoryCheckInCheckOut.Quantity);
      }
      if (!(inventoryCheckInCheckOut.UnitID.HasValue)) {
        db.AddInParameter(updateCommand, "unitID", DbType.Int32);
      } else {
        db.AddInParameter(updateCommand, "unitID", DbType.Int32, inventoryCheckInCheckOut.UnitID);
      }
      // String fields are tested against null; an empty string still counts as a value and is
      // bound.
      if (null == (inventoryCheckInCheckOut.ActionType)) {
        db.AddInParameter(updateCommand, "actionType", DbType.String);
      } else {
       db.AddInParameter(updateCommand, "actionType", DbType.String,  inventoryCheckInCheckOut.ActionType);
      }
      if (!(inventoryCheckInCheckOut.ActionOn.HasValue)) {
        db.AddInParameter(updateCommand, "actionOn", DbType.DateTime);
      } else {
        db.AddInParameter(updateCommand, "actionOn", DbType.DateTime, inventoryCheckInCheckOut.ActionOn);
      }
      if (null == (inventoryCheckInCheckOut.ActionBy)) {
        db.AddInParameter(updateCommand, "actionBy", DbType.String);
      } else {
       db.AddInParameter(updateCommand, "actionBy", DbType.String,  inventoryCheckInCheckOut.ActionBy);
      }
      if (!(inventoryCheckInCheckOut.Flags.HasValue)) {
        db.AddInParameter(updateCommand, "flags", DbType.Int32);
      } else {
        db.AddInParameter(updateCommand, "flags", DbType.Int32, inventoryCheckInCheckOut.Flags);
      }
      if (null == (inventoryCheckInCheckOut.BelongsTo)) {
        db.AddInParameter(updateCommand, "belongsTo", DbType.String);
      } else {
       db.AddInParameter(updateCommand, "belongsTo", DbType.String,  inventoryCheckInCheckOut.BelongsTo);
      }
      if (null == (inventoryCheckInCheckOut.RecordID)) {
        db.AddInParameter(updateCommand, "recordID", DbType.String);
      } else {
       db.AddInParameter(updateCommand, "recordID", DbType.String,  inventoryCheckInCheckOut.RecordID);
      }
      // CreatedOn and CreatedBy are sent too, so whatever the entity holds for them reaches the
      // procedure, including no value when they are null.
      if (!(inventoryCheckInCheckOut.CreatedOn.HasValue)) {
        db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
      } else {
        db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, inventoryCheckInCheckOut.CreatedOn);
      }
      if (null == (inventoryCheckInCheckOut.CreatedBy)) {
        db.AddInParameter(updateCommand, "createdBy", DbType.String);
      } else {
       db.AddInParameter(updateCommand, "createdBy", DbType.String,  inventoryCheckInCheckOut.CreatedBy);
      }
      // LastUpdatedOn is taken from the entity as given; nothing here stamps the current time.
      if (!(inventoryCheckInCheckOut.LastUpdatedOn.HasValue)) {
        db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
      } else {
        db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, inventoryCheckInCheckOut.LastUpdatedOn);
      }
      if (null == (inventoryCheckInCheckOut.LastUpdatedBy)) {
        db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
      } else {
       db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String,  inventoryCheckInCheckOut.LastUpdatedBy);
      }
      if (!(inventoryCheckInCheckOut.TotalMass.HasValue)) {
        db.AddInParameter(updateCommand, "totalMass", DbType.Decimal);
      } else {
        db.AddInParameter(updateCommand, "totalMass", DbType.Decimal, inventoryCheckInCheckOut.TotalMass);
      }
      if (!(inventoryCheckInCheckOut.TotalMassUnitID.HasValue)) {
        db.AddInParameter(updateCommand, "totalMassUnitID", DbType.Int32);
      } else {
        db.AddInParameter(updateCommand, "totalMassUnitID", DbType.Int32, inventoryCheckInCheckOut.TotalMassUnitID);
      }
      if (null == (inventoryCheckInCheckOut.Value1)) {
        db.AddInParameter(updateCommand, "value1", DbType.String);
      } else {
       db.AddInParameter(updateCommand, "value1", DbType.String,  inventoryCheckInCheckOut.Value1);
      }
      if (null == (inventoryCheckInCheckOut.Comment)) {
        db.AddInParameter(updateCommand, "comment", DbType.String);
      } else {
       db.AddInParameter(updateCommand, "comment", DbType.String,  inventoryCheckInCheckOut.Comment);
      }
      return updateCommand;
    }

    #endregion

    #region IDbToBusinessEntityNameMapper Members

    /// <summary>
    /// Uses the same case-sensitive mapping as the insert factory, so "lastUpdatedBy" yields
    /// "LastUpdatedBy". The repository's Save passes this mapper to HandleSqlException, so a
    /// validation error raised during an update is resolved here.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
     switch (dbParameter)
     {
      case "inventoryCheckInCheckOutID":
        return "InventoryCheckInCheckOutID";
      case "inventoryID":
        return "InventoryID";
      case "itemID":
        return "ItemID";
      case "quantity":
        return "Quantity";
      case "unitID":
        return "UnitID";
      case "actionType":
        return "ActionType";
      case "actionOn":
        return "ActionOn";
      case "actionBy":
        return "ActionBy";
      case "flags":
        return "Flags";
      case "belongsTo":
        return "BelongsTo";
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
      case "totalMass":
        return "TotalMass";
      case "totalMassUnitID":
        return "TotalMassUnitID";
      case "value1":
        return "Value1";
      case "comment":
        return "Comment";
      default:
        // Names outside the list, including ones that differ only in case, raise ArgumentException
        // with the name as its parameter name.
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
     }
    }

    #endregion
  }
}
