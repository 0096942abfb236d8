/*
 * Builds the InsertPort stored-procedure command from a Port, reads the database-assigned ID back
 * into it, and maps procedure parameter names to Port property names. PortRepository.Add passes
 * this factory to the base Add. On a SqlException it passes the factory to its error handler,
 * which uses the mapper. The command carries one input per stored Port field plus an Int32 output
 * for the new ID, and SetNewID can read that output only after the command has executed.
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
    internal sealed class PortInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Port>
    {
        /// <summary>
        /// The port's own PortID is never sent as an input. The key comes back through the output
        /// parameter added last.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, Port port)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertPort");

            // For each nullable field, a null value uses the AddInParameter overload that takes no
            // value, and a set value is bound as given. The parameter is added in both cases, so
            // the procedure always receives the full parameter list.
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
            // Active is bound directly from the port, with no null branch.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, port.Active);
            if (port.Flags == null)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, port.Flags);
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
            // Size 4 is the byte width of an Int32. SetNewID reads this output after execution to
            // obtain the new port's ID.
            db.AddOutParameter(dbCommand, "portID", DbType.Int32, 4);
            return dbCommand;
        }

        /// <summary>
        /// Copies the generated key into the port passed in, so the caller's object carries its new
        /// ID. The (int) cast throws InvalidCastException if the output comes back as DBNull, for
        /// instance when the procedure does not set it.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Port port)
        {
            int newID = (int)db.GetParameterValue(command, "PortID");
            port.PortID = newID;
        }

        /// <summary>
        /// Covers every parameter added above, including the output portID, translating camelCase
        /// names to Port properties; for example, "createdBy" maps to "CreatedBy". Unknown names
        /// throw ArgumentException.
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
