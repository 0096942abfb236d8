/*
 * Prepares the InsertSubItems procedure call from a SubItems entity and copies the generated key
 * back afterwards. ConstructInsertCommand declares ten input parameters plus an output parameter
 * for the new key. SetNewID must run after the command has executed, because it reads that output
 * value and writes it into the same entity. MapDbParameterToBusinessEntityProperty translates the
 * command's parameter names into entity property names, so that errors raised against a parameter
 * can be reported against a property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Responsible for three essential tasks: preparing a DbCommand object, updating the
    /// Id of a domain object after a successful insert operation, and mapping
    /// between database parameters and object properties. This is an implementation of
    /// IInsertFactory and IDbToBusinessEntityNameMapper specialized for the InsertSubItems
    /// stored procedure.
    /// </summary>
    /// <param name="subItems">
    /// Supplies the values of the stored procedure parameters and receives the ID
    /// after a successful insert operation.
    /// </param>
    internal sealed class SubItemsInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SubItems>
    {
        #region Methods

        /// <summary>
        /// The caller owns the returned command and executes it; nothing is sent to the database
        /// here.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, SubItems subItems)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSubItems");

            // InventoryID and ItemID are passed as they are, without the null branch used for the
            // nullable fields below.
            db.AddInParameter(dbCommand, "inventoryID", DbType.Int32, subItems.InventoryID);
            db.AddInParameter(dbCommand, "itemID", DbType.Int32, subItems.ItemID);

            // When CreatedOn is null the parameter is still declared, using the overload without a
            // value. Otherwise the value is supplied. Either way the procedure receives the same
            // parameter list whether or not the entity holds a value.
            if (subItems.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, subItems.CreatedOn);
            }

            if (subItems.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, subItems.CreatedBy);
            }

            if (subItems.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, subItems.LastUpdatedOn);
            }

            if (subItems.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, subItems.LastUpdatedBy);
            }

            // Same pattern for Quantity: a null quantity is declared without a value, and a set
            // quantity such as 2.5 is passed as a Decimal.
            if (subItems.Quantity == null)
            {
                db.AddInParameter(dbCommand, "quantity", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "quantity", DbType.Decimal, subItems.Quantity);
            }

            if (subItems.UnitID == null)
            {
                db.AddInParameter(dbCommand, "unitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "unitID", DbType.Int32, subItems.UnitID);
            }

            db.AddInParameter(dbCommand, "active", DbType.Boolean, subItems.Active);

            if (subItems.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, subItems.Flags);
            }

            // The output parameter is declared with size 4, the byte width of an Int32. It must be
            // on the command before execution so the procedure can fill it and SetNewID can read
            // it.
            db.AddOutParameter(dbCommand, "subItemsID", DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// Meant to be called only after the insert has succeeded. Before that the output parameter
        /// holds no key, and casting an absent or DBNull value to int fails.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SubItems subItems)
        {
            int newlyCreatedEntityId = (int)db.GetParameterValue(command, "SubItemsID");
            // The caller's own entity object is updated in place, so it carries its new key once
            // Add returns.
            subItems.SubItemsID = newlyCreatedEntityId;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameterName)
        {
            // The names match those declared on the insert command. For example, a validation
            // error raised for "lastUpdatedBy" is reported as LastUpdatedBy. Any name not listed
            // throws ArgumentException.
            switch (dbParameterName)
            {
                case "subItemsID":
                    return "SubItemsID";

                case "inventoryID":
                    return "InventoryID";

                case "itemID":
                    return "ItemID";

                case "createdOn":
                    return "CreatedOn";

                case "createdBy":
                    return "CreatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "quantity":
                    return "Quantity";

                case "unitID":
                    return "UnitID";

                case "active":
                    return "Active";

                case "flags":
                    return "Flags";

                default:
                    throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameterName);
            }
        }
        #endregion
    }
}
