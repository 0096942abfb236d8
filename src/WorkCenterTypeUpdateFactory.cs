/*
 * Builds the stored procedure command that writes an existing WorkCenterType's values to the
 * database, and maps the procedure's parameter names to entity property names. The entity's
 * WorkCenterTypeID is sent as an ordinary input alongside the seven other fields, and nothing is
 * read back from the command afterwards. Optional fields use the AddInParameter overload without a
 * value when they are null.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Sql;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// This is a update handler which updates a WorkCenterType instance in the database.
    /// </summary>
    internal class WorkCenterTypeUpdateFactory : IUpdateFactory<WorkCenterType>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="workCenterType">The workCenterType.</param>
        /// <returns>A command for performing the update.</returns>
        public DbCommand ConstructUpdateCommand(Database db, WorkCenterType workCenterType)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateWorkCenterType");

            // WorkCenterTypeID is passed as an input with no null check, unlike the insert
            // command, which receives it as an output.
            db.AddInParameter(command, "workCenterTypeID", DbType.Int32, workCenterType.WorkCenterTypeID);

            // A null name is sent through the overload without a value; otherwise the string
            // itself is added. The DbType is the same in both branches.
            if (workCenterType.WorkCenterTypeName == null)
            {
                db.AddInParameter(command, "workCenterTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "workCenterTypeName", DbType.String, workCenterType.WorkCenterTypeName);
            }

            // LocationID, like the ID above, is sent exactly as the entity holds it.
            db.AddInParameter(command, "locationID", DbType.Int32, workCenterType.LocationID);

            if (workCenterType.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, workCenterType.Flags);
            }

            // LastUpdatedOn and CreatedOn are sent as DateTime whether or not they are null, so
            // the parameter keeps its type either way.
            if (workCenterType.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, workCenterType.LastUpdatedOn);
            }

            if (workCenterType.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, workCenterType.LastUpdatedBy);
            }

            if (workCenterType.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, workCenterType.CreatedOn);
            }

            if (workCenterType.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, workCenterType.CreatedBy);
            }

            // The command is only built here; executing it, and handling any error that follows,
            // are left to the caller.
            return command;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names are matched exactly, including case, so 'flags' maps to 'Flags' while 'Flags'
            // reaches the default branch and throws.
            switch(dbParameter)
            {
               case "workCenterTypeID":
                    {
                        return "WorkCenterTypeID";
                    }

               case "workCenterTypeName":
                    {
                        return "WorkCenterTypeName";
                    }

               case "locationID":
                    {
                        return "LocationID";
                    }

               case "flags":
                    {
                        return "Flags";
                    }

               case "lastUpdatedOn":
                    {
                        return "LastUpdatedOn";
                    }

               case "lastUpdatedBy":
                    {
                        return "LastUpdatedBy";
                    }

               case "createdOn":
                    {
                        return "CreatedOn";
                    }

               // The eight cases match the eight parameters ConstructUpdateCommand adds, so every
               // name the command uses can be translated.
               case "createdBy":
                    {
                        return "CreatedBy";
                    }

                default:
                    {
                        // Unrecognised names throw ArgumentException with the InvalidParameterName
                        // resource as the message and the name itself as ParamName.
                        throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                    }
            }
        }
    }
}
