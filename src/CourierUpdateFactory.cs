/*
 * Turns a Courier into an UpdateCourier stored-procedure command and maps parameter names from
 * validation errors back to Courier property names. Parameters are built the same way as for an
 * insert, except that courierID is an input carrying the key already on the object, so that key
 * chooses the row to update.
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
    internal class CourierUpdateFactory
        : IDbToBusinessEntityNameMapper, IUpdateFactory<Courier>
    {
        #region IUpdateFactory<Courier> Members

        public DbCommand ConstructUpdateCommand(Database db, Courier courier)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateCourier");

            // A null property is sent as a parameter added without a value, and a set property
            // passes its value. The same rule applies to every nullable field below.
            if (courier.Active == null)
                db.AddInParameter(command, "active", DbType.Boolean);
            else
                db.AddInParameter(command, "active", DbType.Boolean, courier.Active);

            // The existing key goes in as an input here, unlike the insert command, where
            // courierID is an output.
            db.AddInParameter(command, "courierID", DbType.Int32, courier.CourierID);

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

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// This mapper includes courierID, so a validation error on the key maps to CourierID. The
        /// other names map to their PascalCase property, and any unknown name throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "courierID":
                    return "CourierID";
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
