/*
 * Builds the UpdateControlLimit stored procedure command that writes every column of an existing
 * ControlLimit, and maps database parameter names back to entity property names for error
 * reporting. It binds the key ControlLimitID first, then each property with the same null-or-value
 * pattern as the insert factory. There is no output parameter, because the key is already known.
 * The repository creates one instance per Save call and passes it to HandleSqlException when the
 * call fails.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ControlLimitUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit>
    {
        public ControlLimitUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.ControlLimit controlLimit)
        {
            var command = db.GetStoredProcCommand("UpdateControlLimit");

            // The key is always added with its value, with no null branch, unlike every column
            // below.
            db.AddInParameter(command, "controlLimitID", DbType.Int64, controlLimit.ControlLimitID);

            // When a property is null, the parameter is added with only its type and no value;
            // otherwise the value is passed. CreatedOn and CreatedBy are sent as well, so whatever
            // the entity holds for them reaches the procedure.
            if (controlLimit.ControlLimitSetID == null)
            {
                db.AddInParameter(command, "controlLimitSetID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "controlLimitSetID", DbType.Int64, controlLimit.ControlLimitSetID);
            }



            if (controlLimit.Name == null)
            {
                db.AddInParameter(command, "name", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "name", DbType.String, controlLimit.Name);
            }



            if (controlLimit.LimitTypeID == null)
            {
                db.AddInParameter(command, "limitTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "limitTypeID", DbType.Int32, controlLimit.LimitTypeID);
            }



            if (controlLimit.Value == null)
            {
                db.AddInParameter(command, "value", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "value", DbType.Decimal, controlLimit.Value);
            }



            if (controlLimit.Active == null)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, controlLimit.Active);
            }



            if (controlLimit.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, controlLimit.Flags);
            }



            if (controlLimit.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, controlLimit.CreatedOn);
            }



            if (controlLimit.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, controlLimit.CreatedBy);
            }



            if (controlLimit.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, controlLimit.LastUpdatedOn);
            }



            if (controlLimit.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, controlLimit.LastUpdatedBy);
            }




            // Nothing is read back after the update, so no output parameter is added.
            return command;
        }

        /// <summary>
        /// This uses the same exact, case-sensitive table as the insert factory, including
        /// controlLimitID because this command sends it as an input. For example, "lastUpdatedBy"
        /// maps to "LastUpdatedBy".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "controlLimitID": return "ControlLimitID";

                case "controlLimitSetID": return "ControlLimitSetID";

                case "name": return "Name";

                case "limitTypeID": return "LimitTypeID";

                case "value": return "Value";

                case "active": return "Active";

                case "flags": return "Flags";

                case "createdOn": return "CreatedOn";

                case "createdBy": return "CreatedBy";

                case "lastUpdatedOn": return "LastUpdatedOn";

                case "lastUpdatedBy": return "LastUpdatedBy";


                // An unknown name raises ArgumentException, with the resource text as the message
                // and the name as its parameter name.
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
