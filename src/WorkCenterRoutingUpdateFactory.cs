/*
 * Builds the stored procedure command that writes a WorkCenterRouting's values to the database,
 * and maps the procedure's parameter names to entity property names. ConstructUpdateCommand adds
 * one input parameter per routing field. Five fields are passed as they are, and the others go
 * through a null check. When a field is null, the check picks the AddInParameter overload without
 * a value. MapDbParameterToBusinessEntityProperty lets a caller turn a parameter name reported by
 * the database into the name of the property it concerns.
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
    /// This is a update handler which updates a WorkCenterRouting instance in the database.
    /// </summary>
    internal class WorkCenterRoutingUpdateFactory : IUpdateFactory<WorkCenterRouting>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="workCenterRouting">The workCenterRouting.</param>
        /// <returns>A command for performing the update.</returns>
        public DbCommand ConstructUpdateCommand(Database db, WorkCenterRouting workCenterRouting)
        {
            // Each parameter name added below must match the procedure's parameter and also appear
            // in MapDbParameterToBusinessEntityProperty, so error handling can translate it.
            DbCommand command = db.GetStoredProcCommand("UpdateWorkCenterRouting");

            // WorkCenterRoutingID, WorkCenterID, WorkCenterTypeID and, further down, RoutingStep
            // and LocationID are passed with no null check; their values go to the procedure
            // exactly as the entity holds them.
            db.AddInParameter(command, "workCenterRoutingID", DbType.Int32, workCenterRouting.WorkCenterRoutingID);
            db.AddInParameter(command, "workCenterID", DbType.Int32, workCenterRouting.WorkCenterID);
            db.AddInParameter(command, "workCenterTypeID", DbType.Int32, workCenterRouting.WorkCenterTypeID);

            // For a null RoutingName the overload without a value is used, so no value from the
            // entity is given for this parameter, while the parameter itself is still present on
            // the command.
            if (workCenterRouting.RoutingName == null)
            {
                db.AddInParameter(command, "routingName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "routingName", DbType.String, workCenterRouting.RoutingName);
            }

            db.AddInParameter(command, "routingStep", DbType.Int32, workCenterRouting.RoutingStep);
            db.AddInParameter(command, "locationID", DbType.Int32, workCenterRouting.LocationID);

            if (workCenterRouting.DigestCode == null)
            {
                db.AddInParameter(command, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "digestCode", DbType.String, workCenterRouting.DigestCode);
            }

            if (workCenterRouting.AnalysisCode == null)
            {
                db.AddInParameter(command, "analysisCode", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "analysisCode", DbType.String, workCenterRouting.AnalysisCode);
            }

            // The same null-versus-value choice is made for every optional field that follows. The
            // DbType is the same in both branches, so the parameter's type does not depend on
            // whether a value is present.
            if (workCenterRouting.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, workCenterRouting.Flags);
            }

            if (workCenterRouting.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, workCenterRouting.LastUpdatedOn);
            }

            if (workCenterRouting.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, workCenterRouting.LastUpdatedBy);
            }

            if (workCenterRouting.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, workCenterRouting.CreatedOn);
            }

            if (workCenterRouting.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, workCenterRouting.CreatedBy);
            }

            // TrackingProcessID is the last parameter added; the command is returned without being
            // executed, leaving execution to the caller.
            if (workCenterRouting.TrackingProcessID == null)
            {
                db.AddInParameter(command, "trackingProcessID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "trackingProcessID", DbType.Int32, workCenterRouting.TrackingProcessID);
            }

            return command;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive, because a switch on a string uses ordinal
            // comparison; 'workCenterRoutingID' maps to 'WorkCenterRoutingID', but
            // 'WorkCenterRoutingID' falls to the default branch.
            switch(dbParameter)
            {
               case "workCenterRoutingID":
                    {
                        return "WorkCenterRoutingID";
                    }

               case "workCenterID":
                    {
                        return "WorkCenterID";
                    }

               case "workCenterTypeID":
                    {
                        return "WorkCenterTypeID";
                    }

               case "routingName":
                    {
                        return "RoutingName";
                    }

               case "routingStep":
                    {
                        return "RoutingStep";
                    }

               case "locationID":
                    {
                        return "LocationID";
                    }

               case "digestCode":
                    {
                        return "DigestCode";
                    }

               case "analysisCode":
                    {
                        return "AnalysisCode";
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

               // Each of the fourteen parameter names added by ConstructUpdateCommand has a case
               // here, so any name the command sends can be translated.
               case "trackingProcessID":
                    {
                        return "TrackingProcessID";
                    }

                default:
                    {
                        // An unknown name raises ArgumentException. Its message comes from the
                        // InvalidParameterName resource, formatted with the current culture, and
                        // its ParamName is the unrecognised parameter name.
                        throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                    }
            }
        }
    }
}
