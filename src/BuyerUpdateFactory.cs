/*
 * Turns an existing Buyer into an UpdateBuyer stored-procedure command and supplies the
 * parameter-to-property map that is used when the procedure reports a validation error. Unlike the
 * insert path, buyerID goes in as an input that selects the row, and nothing is read back after
 * execution.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class BuyerUpdateFactory : IUpdateFactory<Buyer>
    {
        public BuyerUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, Buyer buyer)
        {
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateBuyer");

            // BuyerID and LocationID are passed directly with no null check; BuyerID picks the row
            // to change.
            db.AddInParameter(updateCommand, "buyerID", DbType.Int32, buyer.BuyerID);
            db.AddInParameter(updateCommand, "locationID", DbType.Int32, buyer.LocationID);

            // A null optional field is still sent as a typed parameter with no value, which keeps
            // the full parameter list in place for the procedure; non-null values are passed
            // through.
            if (buyer.BuyerName == null)
            {
                db.AddInParameter(updateCommand, "buyerName", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "buyerName", DbType.String, buyer.BuyerName);
            }

            if (buyer.BuyerDescription == null)
            {
                db.AddInParameter(updateCommand, "buyerDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "buyerDescription", DbType.String, buyer.BuyerDescription);
            }

            if (buyer.Active == null)
            {
                db.AddInParameter(updateCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(updateCommand, "active", DbType.Boolean, buyer.Active);
            }

            if (buyer.Flags == null)
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, buyer.Flags);
            }

            // CreatedOn and CreatedBy are sent on update as well, so whatever the Buyer holds for
            // them, including null, reaches the procedure.
            if (buyer.CreatedOn == null)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, buyer.CreatedOn);
            }

            if (buyer.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, buyer.CreatedBy);
            }

            if (buyer.LastUpdatedOn == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, buyer.LastUpdatedOn);
            }

            if (buyer.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, buyer.LastUpdatedBy);
            }

            // No output parameter is added, so running this command carries nothing back to the
            // Buyer.
            return updateCommand;
        }

        /// <summary>
        /// Translates a parameter name from a database validation message to the Buyer property,
        /// for example lastUpdatedBy to LastUpdatedBy; each of the ten parameters built above has
        /// an entry, and any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "buyerID":
                    return "BuyerID";
                case "locationID":
                    return "LocationID";
                case "buyerName":
                    return "BuyerName";
                case "buyerDescription":
                    return "BuyerDescription";
                case "active":
                    return "Active";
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
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
