/*
 * Builds the stored procedure command that inserts a WorkCenterType, reads back the identifier the
 * database assigns, and maps procedure parameter names to entity property names. The command
 * carries seven input parameters and one output parameter for the new ID. After the caller
 * executes it, SetNewID copies that output onto the same entity. The two methods must therefore be
 * used on the same command, in that order.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// This is an insert handler which inserts a WorkCenterType instance into the database.
    /// </summary>
    internal sealed class WorkCenterTypeInsertFactory : IInsertFactory<WorkCenterType>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="workCenterType">The workCenterType.</param>
        /// <returns>A command for performing the insert.</returns>
        public DbCommand ConstructInsertCommand(Database db, WorkCenterType workCenterType)
        {
            // WorkCenterTypeID is not sent as an input, because the insert obtains it from the
            // output parameter added at the end.
            DbCommand command = db.GetStoredProcCommand("InsertWorkCenterType");

            // A null name selects the AddInParameter overload without a value, and a non-null name
            // is passed as a string; the other optional fields below follow the same rule.
            if (workCenterType.WorkCenterTypeName == null)
            {
                db.AddInParameter(command, "workCenterTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "workCenterTypeName", DbType.String, workCenterType.WorkCenterTypeName);
            }

            // LocationID is passed with no null check, so whatever the entity holds is sent
            // unchanged.
            db.AddInParameter(command, "locationID", DbType.Int32, workCenterType.LocationID);

            if (workCenterType.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, workCenterType.Flags);
            }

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


            // The size 4 is the byte width of a 32-bit integer; the parameter only receives a
            // value once the command has run.
            db.AddOutParameter(command, "workCenterTypeID", DbType.Int32, 4);   
  
            return command;
        }

        /// <summary>
        /// Sets the new ID.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="command">The command.</param>
        /// <param name="workCenterType">Type of the work center.</param>
        public void SetNewID(Database db, DbCommand command, WorkCenterType workCenterType)
        {
           // GetParameterValue returns an object that is unboxed to int. If the procedure leaves
           // the output as a database null, the cast throws InvalidCastException instead of
           // storing a value.
           int IDValue = (int)db.GetParameterValue(command, "WorkCenterTypeID");
           // Writing the ID onto the passed entity is how the caller of the insert learns the new
           // key; no value is returned.
           workCenterType.WorkCenterTypeID = IDValue;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The cases cover the seven inputs and the workCenterTypeID output, so error handling
            // can name any parameter of the insert command; unmatched names throw
            // ArgumentException.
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

               case "createdBy":
                    {
                        return "CreatedBy";
                    }

                default:
                    {
                        throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                    }
            }
        }
    }
}
