/*
 * Turns an InventoryCheckInCheckOut into a call to the InsertInventoryCheckInCheckOut stored
 * procedure and writes the generated key back onto the entity afterwards. ConstructInsertCommand
 * declares one input parameter per entity field plus an output parameter for the new ID, SetNewID
 * reads that output once the command has run, and MapDbParameterToBusinessEntityProperty turns a
 * parameter name from a validation error into the entity property name. The class has no fields,
 * so one instance can serve several inserts.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class InventoryCheckInCheckOutInsertFactory : IInsertFactory<InventoryCheckInCheckOut>, IDbToBusinessEntityNameMapper
  {
    #region Constructors
    public InventoryCheckInCheckOutInsertFactory()
    {
    }
    #endregion

    #region IInsertFactory Members
    /// <summary>
    /// Every input parameter is declared on every call, whether or not its field has a value, so
    /// the parameter list has the same shape each time.
    /// </summary>
    public DbCommand ConstructInsertCommand(Database db, InventoryCheckInCheckOut inventoryCheckInCheckOut)
    {
      DbCommand insertCommand = db.GetStoredProcCommand("InsertInventoryCheckInCheckOut");
      // InventoryID is bound directly, with no HasValue or null check, unlike every field after
      // it.
      db.AddInParameter(insertCommand, "inventoryID", DbType.Int32, inventoryCheckInCheckOut.InventoryID);
      // Each nullable value field follows the same pattern: when HasValue is false the overload
      // without a value is used, declaring the parameter with only its type; otherwise the value
      // is bound. Example: ItemID null adds itemID with no value, ItemID 42 binds 42.
      if (!(inventoryCheckInCheckOut.ItemID.HasValue)) {
        db.AddInParameter(insertCommand, "itemID", DbType.Int32);
      } else {
        db.AddInParameter(insertCommand, "itemID", DbType.Int32, inventoryCheckInCheckOut.ItemID);
      }
      if (!(inventoryCheckInCheckOut.Quantity.HasValue)) {
        db.AddInParameter(insertCommand, "quantity", DbType.Decimal);
      } else {
        // Quantity goes as DbType.Decimal; precision and scale are not set here.
        db.AddInParameter(insertCommand, "quantity", DbType.Decimal, inventoryCheckInCheckOut.Quantity);
      }
      if (!(inventoryCheckInCheckOut.UnitID.HasValue)) {
        db.AddInParameter(insertCommand, "unitID", DbType.Int32);
      } else {
        db.AddInParameter(insertCommand, "unitID", DbType.Int32, inventoryCheckInCheckOut.UnitID);
      }
      // String fields are tested against null instead of HasValue; an empty string is not null and
      // is bound as an empty value.
      if (null == (inventoryCheckInCheckOut.ActionType)) {
        db.AddInParameter(insertCommand, "actionType", DbType.String);
      } else {
       db.AddInParameter(insertCommand, "actionType", DbType.String,  inventoryCheckInCheckOut.ActionType);
      }
      if (!(inventoryCheckInCheckOut.ActionOn.HasValue)) {
        db.AddInParameter(insertCommand, "actionOn", DbType.DateTime);
      } else {
        db.AddInParameter(insertCommand, "actionOn", DbType.DateTime, inventoryCheckInCheckOut.ActionOn);
      }
      if (null == (inventoryCheckInCheckOut.ActionBy)) {
        db.AddInParameter(insertCommand, "actionBy", DbType.String);
      } else {
       db.AddInParameter(insertCommand, "actionBy", DbType.String,  inventoryCheckInCheckOut.ActionBy);
      }
      if (!(inventoryCheckInCheckOut.Flags.HasValue)) {
        db.AddInParameter(insertCommand, "flags", DbType.Int32);
      } else {
        db.AddInParameter(insertCommand, "flags", DbType.Int32, inventoryCheckInCheckOut.Flags);
      }
      if (null == (inventoryCheckInCheckOut.BelongsTo)) {
        db.AddInParameter(insertCommand, "belongsTo", DbType.String);
      } else {
       db.AddInParameter(insertCommand, "belongsTo", DbType.String,  inventoryCheckInCheckOut.BelongsTo);
      }
      if (null == (inventoryCheckInCheckOut.RecordID)) {
        db.AddInParameter(insertCommand, "recordID", DbType.String);
      } else {
       db.AddInParameter(insertCommand, "recordID", DbType.String,  inventoryCheckInCheckOut.RecordID);
      }
      // Audit fields are taken from the entity as given; nothing here fills in CreatedOn or
      // LastUpdatedOn when they are empty.
      if (!(inventoryCheckInCheckOut.CreatedOn.HasValue)) {
        db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
      } else {
        db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, inventoryCheckInCheckOut.CreatedOn);
      }
      if (null == (inventoryCheckInCheckOut.CreatedBy)) {
        db.AddInParameter(insertCommand, "createdBy", DbType.String);
      } else {
       db.AddInParameter(insertCommand, "createdBy", DbType.String,  inventoryCheckInCheckOut.CreatedBy);
      }
      if (!(inventoryCheckInCheckOut.LastUpdatedOn.HasValue)) {
        db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
      } else {
        db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, inventoryCheckInCheckOut.LastUpdatedOn);
      }
      if (null == (inventoryCheckInCheckOut.LastUpdatedBy)) {
        db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
      } else {
       db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String,  inventoryCheckInCheckOut.LastUpdatedBy);
      }
      if (!(inventoryCheckInCheckOut.TotalMass.HasValue)) {
        db.AddInParameter(insertCommand, "totalMass", DbType.Decimal);
      } else {
        db.AddInParameter(insertCommand, "totalMass", DbType.Decimal, inventoryCheckInCheckOut.TotalMass);
      }
      if (!(inventoryCheckInCheckOut.TotalMassUnitID.HasValue)) {
        db.AddInParameter(insertCommand, "totalMassUnitID", DbType.Int32);
      } else {
        db.AddInParameter(insertCommand, "totalMassUnitID", DbType.Int32, inventoryCheckInCheckOut.TotalMassUnitID);
      }
      if (null == (inventoryCheckInCheckOut.Value1)) {
        db.AddInParameter(insertCommand, "value1", DbType.String);
      } else {
       db.AddInParameter(insertCommand, "value1", DbType.String,  inventoryCheckInCheckOut.Value1);
      }
      if (null == (inventoryCheckInCheckOut.Comment)) {
        db.AddInParameter(insertCommand, "comment", DbType.String);
      } else {
       db.AddInParameter(insertCommand, "comment", DbType.String,  inventoryCheckInCheckOut.Comment);
      }
      // Output parameter for the key the procedure generates; size 8 is the byte width of an
      // Int64. It is added after all the inputs.
      db.AddOutParameter(insertCommand, "inventoryCheckInCheckOutID", DbType.Int64, 8);
      return insertCommand;
    }
    /// <summary>
    /// Must run only after the insert command has executed, since only then does the output
    /// parameter hold the new key; the unboxing cast to Int64 throws if the value is DBNull.
    /// </summary>
    public void SetNewID(Database db, DbCommand command, InventoryCheckInCheckOut inventoryCheckInCheckOut)
    {
      Int64 _newInventoryCheckInCheckOutID = (Int64)db.GetParameterValue(command, "InventoryCheckInCheckOutID");
      // The caller's entity is updated in place, so the same object then carries the key needed
      // for a later Save or Remove.
      inventoryCheckInCheckOut.InventoryCheckInCheckOutID = _newInventoryCheckInCheckOutID;
    }
    #endregion

    #region IDbToBusinessEntityNameMapper Members
    /// <summary>
    /// Translates a camel-case parameter name, as it appears before the colon in a validation
    /// error, into the entity property name; for example "totalMassUnitID" gives "TotalMassUnitID".
    /// Matching is case-sensitive.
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
        // Unknown names raise ArgumentException carrying the name as its parameter name, so a
        // validation error about an unlisted parameter surfaces as this exception.
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
     }
   }
   #endregion
  }
}
