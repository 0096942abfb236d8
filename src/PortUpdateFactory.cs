/*
 * Builds the UpdatePort stored-procedure command from a Port and maps the procedure's parameter
 * names back to Port property names, for PortRepository.Save and its SQL error handler. The row to
 * change is identified by the port's own PortID, which is sent first. One input follows for each
 * stored field, with the same null handling as the insert command. There is no output parameter
 * and no key read-back.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal  class PortUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Port>
    {
        /// <summary>
        /// PortID is bound unconditionally, so the port must already carry the key of an existing
        /// row, such as one set by a read or by the insert factory's SetNewID.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Port port)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdatePort");

            db.AddInParameter(dbCommand, "portID", DbType.Int32, port.PortID);
            // A null property adds its parameter through the overload that takes no value, and a
            // set property binds its value. Every parameter is therefore present in either case.
            if (port.PortType == null)
                db.AddInParameter(dbCommand, "portType", DbType.String);
            else
                db.AddInParameter(dbCommand, "portType", DbType.String, port.PortType);
            if (port.PortName == null)
                db.AddInParameter(dbCommand, "portName", DbType.String);
            else
                db.AddInParameter(dbCommand, "portName", DbType.String, port.PortName);
            if (port.Description == null)
                db.AddInParameter(dbCommand, "description", DbType.String);
            else
                db.AddInParameter(dbCommand, "description", DbType.String, port.Description);
            if (port.Latitude == null)
                db.AddInParameter(dbCommand, "latitude", DbType.String);
            else
                db.AddInParameter(dbCommand, "latitude", DbType.String, port.Latitude);
            if (port.Longitude == null)
                db.AddInParameter(dbCommand, "longitude", DbType.String);
            else
                db.AddInParameter(dbCommand, "longitude", DbType.String, port.Longitude);
            if (port.ParentID == null)
                db.AddInParameter(dbCommand, "parentID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "parentID", DbType.Int32, port.ParentID);
            // Active has no null branch and is always bound from the port as it is.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, port.Active);
            if (port.Flags == null)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, port.Flags);
            // CreatedOn and CreatedBy are sent on update too, so whatever the port holds for them
            // is passed along. Nothing in this factory preserves the values the row was created
            // with.
            if (port.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, port.CreatedOn);
            if (port.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, port.CreatedBy);
            if (port.LastUpdatedOn == null)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, port.LastUpdatedOn);
            if (port.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, port.LastUpdatedBy);
            return dbCommand;
        }

        /// <summary>
        /// Uses the same name table as the insert factory, here with portID as an input. For
        /// example, "lastUpdatedOn" maps to "LastUpdatedOn". Any other name throws
        /// ArgumentException, which escapes HandleSqlException in place of the validation error.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "portID":
                    return "PortID";

                case "portType":
                    return "PortType";

                case "portName":
                    return "PortName";

                case "description":
                    return "Description";

                case "latitude":
                    return "Latitude";

                case "longitude":
                    return "Longitude";

                case "parentID":
                    return "ParentID";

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

            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }
    }
}
