/*
 * Builds the UpdateSubItems stored procedure command from a SubItems entity and maps each
 * parameter name back to the entity property it came from. ConstructUpdateCommand adds eleven
 * input parameters. The three IDs and the Active flag are always given values. The audit fields,
 * Quantity, UnitID and Flags are checked for null, and a null one is added by name and type alone.
 * MapDbParameterToBusinessEntityProperty covers exactly those eleven names and throws
 * ArgumentException for anything else, including a known name in a different case. The command is
 * returned without being executed.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    /// <summary>
    /// Implementation of IDbToBusinessEntityNameMapper and IUpdateFactory.
    /// </summary>
    internal class SubItemsUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SubItems>
    {
        /// <summary>
        /// Construct the Update command for the SubItems Module.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, SubItems subItems)
        {
            // Each parameter name added below must match a case in
            // MapDbParameterToBusinessEntityProperty for the reverse lookup to succeed.
            DbCommand command = db.GetStoredProcCommand("UpdateSubItems");
            // The key fields are passed without a null check, so whatever values they hold are
            // sent as given.
            db.AddInParameter(command, "subItemsID", DbType.Int32, subItems.SubItemsID);
            db.AddInParameter(command, "inventoryID", DbType.Int32, subItems.InventoryID);
            db.AddInParameter(command, "itemID", DbType.Int32, subItems.ItemID);
            // When CreatedOn is null, the three-argument overload registers the parameter with a
            // type but no supplied value; otherwise the value is passed. The same pattern repeats
            // for each checked field below.
            if (subItems.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, subItems.CreatedOn);
            if (subItems.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, subItems.CreatedBy);
            if (subItems.LastUpdatedOn == null)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, subItems.LastUpdatedOn);
            if (subItems.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, subItems.LastUpdatedBy);
            // Quantity is sent as Decimal, the only non-integer numeric parameter in this command.
            if (subItems.Quantity == null)
                db.AddInParameter(command, "quantity", DbType.Decimal);
            else
                db.AddInParameter(command, "quantity", DbType.Decimal, subItems.Quantity);
            if (subItems.UnitID == null)
                db.AddInParameter(command, "unitID", DbType.Int32);
            else
                db.AddInParameter(command, "unitID", DbType.Int32, subItems.UnitID);
            // Active is passed without a null check, like the IDs.
            db.AddInParameter(command, "active", DbType.Boolean, subItems.Active);
            if (subItems.Flags == null)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, subItems.Flags);
            // The caller executes the returned command; this factory keeps no reference to it.
            return command;
        }

       /// <summary>
       /// Maps the Database Parameter to Business Entity
       /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A null dbParameter matches no case and falls through to the default, which throws.
            switch (dbParameter)
            {
                case "subItemsID":
                    {
                        return "SubItemsID";
                    }
                case "inventoryID":
                    {
                        return "InventoryID";
                    }
                case "itemID":
                    {
                        return "ItemID";
                    }
                case "createdOn":
                    {
                        return "CreatedOn";
                    }
                case "createdBy":
                    {
                        return "CreatedBy";
                    }
                case "lastUpdatedOn":
                    {
                        return "LastUpdatedOn";
                    }
                case "lastUpdatedBy":
                    {
                        return "LastUpdatedBy";
                    }
                case "quantity":
                    {
                        return "Quantity";
                    }
                case "unitID":
                    {
                        return "UnitID";
                    }
                case "active":
                    {
                        return "Active";
                    }
                case "flags":
                    {
                        return "Flags";
                    }
                default:
                    {
                        // The unmapped name becomes the ArgumentException's ParamName, so the
                        // exception identifies which parameter had no property.
                        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                    }
            }
        }
    }
}
