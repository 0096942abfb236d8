/*
 * Turns a Buyer into an InsertBuyer stored-procedure command, then copies the database-generated
 * ID back onto the same Buyer. ConstructInsertCommand builds the command and SetNewID reads the
 * buyerID output parameter, so SetNewID only works after the command has executed. The
 * parameter-to-property map lets a validation error that names a parameter, such as buyerName, be
 * reported against BuyerName.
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
    internal sealed class BuyerInsertFactory : IInsertFactory<Buyer>
    {
        public BuyerInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, Buyer buyer)
        {
            // BuyerID is not sent as an input here; the procedure returns it through the output
            // parameter added last.
            DbCommand insertCommand = db.GetStoredProcCommand("InsertBuyer");

            // LocationID is passed as is, with no null branch, unlike the optional fields below.
            db.AddInParameter(insertCommand, "locationID", DbType.Int32, buyer.LocationID);

            // Each optional field that is null is still added as a typed parameter, only without a
            // value, so the procedure receives every parameter it expects; otherwise the value
            // itself is passed.
            if (buyer.BuyerName == null)
            {
                db.AddInParameter(insertCommand, "buyerName", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "buyerName", DbType.String, buyer.BuyerName);
            }

            if (buyer.BuyerDescription == null)
            {
                db.AddInParameter(insertCommand, "buyerDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "buyerDescription", DbType.String, buyer.BuyerDescription);
            }

            // Active, Flags and the two dates are compared with null too, so a missing value goes
            // out as a valueless Boolean, Int32 or DateTime parameter rather than as a default
            // value.
            if (buyer.Active == null)
            {
                db.AddInParameter(insertCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(insertCommand, "active", DbType.Boolean, buyer.Active);
            }

            if (buyer.Flags == null)
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32, buyer.Flags);
            }

            if (buyer.CreatedOn == null)
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, buyer.CreatedOn);
            }

            if (buyer.CreatedBy == null)
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String, buyer.CreatedBy);
            }

            if (buyer.LastUpdatedOn == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, buyer.LastUpdatedOn);
            }

            if (buyer.LastUpdatedBy == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, buyer.LastUpdatedBy);
            }

            // Output parameter that receives the new row's ID; SetNewID reads it back once the
            // command has executed.
            db.AddOutParameter(insertCommand, "buyerID", DbType.Int32, buyer.BuyerID);

            return insertCommand;
        }

        /// <summary>
        /// Must run after the insert command executes; the output value is unboxed to int, so if
        /// the procedure leaves buyerID null the cast throws InvalidCastException instead of
        /// assigning anything.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Buyer buyer)
        {
            int outputBuyerID = (int)db.GetParameterValue(command, "buyerID");
            buyer.BuyerID = outputBuyerID;
        }

        /// <summary>
        /// Maps a stored-procedure parameter name to the Buyer property it carries, for example
        /// locationID to LocationID; names outside this list throw ArgumentException with the name
        /// as the parameter name.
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
