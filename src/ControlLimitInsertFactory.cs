/*
 * Builds the InsertControlLimit stored procedure command for one ControlLimit and then copies the
 * key the database generates back onto the entity. ConstructInsertCommand binds each property of
 * the entity as an input parameter and adds an Int64 output parameter for the new key. Once the
 * command has run, SetNewID reads that output and assigns it to ControlLimitID. The same instance
 * also maps stored procedure parameter names to entity property names, which the repository uses
 * to report validation errors by property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ControlLimitInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit>
    {
        public ControlLimitInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.ControlLimit controlLimit)
        {
            // Parameters are bound by name, so each name added below must match a parameter of
            // InsertControlLimit. ControlLimitID is not sent as an input; it comes back through
            // the output parameter added at the end.
            var command = db.GetStoredProcCommand("InsertControlLimit");

            // Each property takes one of two overloads. When it is null, the parameter is added
            // with only its type and no value; otherwise the value is passed. The same pattern
            // repeats for every column below, so a new column needs both branches.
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




            // Size 8 is the byte width of an Int64. An output value only exists after the command
            // has executed, which is why reading it is a separate step in SetNewID.
            db.AddOutParameter(command, "controlLimitID", DbType.Int64, 8);

            return command;
        }

        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.ControlLimit controlLimit)
        {
            // Call this only after the command has executed. The result is unboxed straight to
            // Int64, so a DBNull output would raise InvalidCastException.
            var newId = (Int64)db.GetParameterValue(command, "ControlLimitID");
            controlLimit.ControlLimitID = newId;
        }

        /// <summary>
        /// Turns a parameter name, as it appears in a database error message, into the matching
        /// property name; for example "limitTypeID" becomes "LimitTypeID". The match is exact and
        /// case-sensitive, so any other spelling falls to the default branch.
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
                // and the unmatched name as the exception's parameter name.
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
