/*
 * Turns a Courier into an InsertCourier stored-procedure command and, once that command has run,
 * copies the generated key from its output parameter back onto the same object. SetNewID must be
 * given the very command ConstructInsertCommand built, after execution, because the key exists
 * only once the procedure has filled courierID. The name mapper lets the repository's error
 * handler turn a parameter name from a validation error into a Courier property name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class CourierInsertFactory
        : IDbToBusinessEntityNameMapper, IInsertFactory<Courier>
    {
        #region IInsertFactory<Courier> Members

        public DbCommand ConstructInsertCommand(Database db, Courier courier)
        {
            DbCommand command = db.GetStoredProcCommand("InsertCourier");

            // When a property is null the parameter is added without a value; otherwise the
            // property's value is passed. Every nullable field below follows this same two-branch
            // pattern.
            if (courier.Active == null)
                db.AddInParameter(command, "active", DbType.Boolean);
            else
                db.AddInParameter(command, "active", DbType.Boolean, courier.Active);

            // courierID is an output parameter, so its value comes from the procedure; SetNewID
            // reads it back.
            db.AddOutParameter(command, "courierID", DbType.Int32, courier.CourierID);

            if (courier.CourierName == null)
                db.AddInParameter(command, "courierName", DbType.String);
            else
                db.AddInParameter(command, "courierName", DbType.String, courier.CourierName);

            if (courier.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, courier.CreatedBy);

            if (courier.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, courier.CreatedOn);

            if (courier.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, courier.LastUpdatedBy);

            if (courier.LastUpdatedOn == null)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, courier.LastUpdatedOn);

            // LocationID has no null branch and is always passed as its current value.
            db.AddInParameter(command, "locationID", DbType.Int32, courier.LocationID);

            return command;
        }

        /// <summary>
        /// Reads the courierID output parameter and stores it on the courier. If the procedure left
        /// the parameter as DBNull, the cast to int throws InvalidCastException, and the courier is
        /// not changed.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Courier courier)
        {
            int courierID = (int)db.GetParameterValue(command, "courierID");
            courier.CourierID = courierID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the procedure's camel-case parameter names to Courier property names, for example
        /// courierName to CourierName. courierID has no entry here, so a validation error that
        /// names it ends in ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "courierName":
                    return "CourierName";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
