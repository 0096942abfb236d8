/*
 * Builds the command that calls the UpdateFleet stored procedure from a Fleet, and maps that
 * procedure's parameter names back to Fleet property names for error reporting.
 * ConstructUpdateCommand adds one input parameter per persisted Fleet field. Whenever a field is
 * null it adds a parameter with no value instead. MapDbParameterToBusinessEntityProperty is the
 * reverse lookup over the same names. The two methods share no state, but their name lists must
 * stay in step: a parameter added to the command without a matching case can't be reported by
 * field name.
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
    internal class FleetUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Fleet>
    {
        /// <summary>
        /// Creates a new command on each call, so one factory instance can build any number of
        /// them; the command is returned unexecuted.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Fleet fleet)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateFleet");
            
            // FleetID and DivisionID are added as given, with no null check; DivisionID goes out
            // as Int16, matching the GetInt16 read in the Fleet reader factories.
            db.AddInParameter(cmd, "fleetID", DbType.Int32, fleet.FleetID);
            db.AddInParameter(cmd, "divisionID", DbType.Int16, fleet.DivisionID);
            // For each nullable field the null case uses the overload with no value, so the
            // parameter is still added rather than omitted; the else branch passes the field
            // itself.
            if (fleet.FleetName == null)
            {
                db.AddInParameter(cmd, "fleetName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "fleetName", DbType.String, fleet.FleetName);
            }
            if (fleet.FleetDescription == null)
            {
                db.AddInParameter(cmd, "fleetDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "fleetDescription", DbType.String, fleet.FleetDescription);
            }
            if (!fleet.StatusID.HasValue)
            {
                db.AddInParameter(cmd, "statusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "statusID", DbType.Int32, fleet.StatusID);
            }
            if (!fleet.InvoicingClientID.HasValue)
            {
                db.AddInParameter(cmd, "invoicingClientID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "invoicingClientID", DbType.Int32, fleet.InvoicingClientID);
            }
            if (!fleet.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, fleet.Flags);
            }
            if (fleet.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, fleet.CreatedBy);
            }
            if (!fleet.CreatedOn.HasValue)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, fleet.CreatedOn);
            }
            if (fleet.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, fleet.LastUpdatedBy);
            }
            if (!fleet.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, fleet.LastUpdatedOn);
            }

            return cmd;
        }

        /// <summary>
        /// Repositories in this layer pass the text before the first colon of a user-raised SQL
        /// validation error here, as FormFormSourceSettingRepository.HandleSqlException shows. The
        /// switch is case-sensitive, so "fleetID" yields "FleetID", but "FleetID" falls through to
        /// the default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "fleetID":
                    return "FleetID";
                    
                case "divisionID":
                    return "DivisionID";
                    
                case "fleetName":
                    return "FleetName";
                    
                case "fleetDescription":
                    return "FleetDescription";
                    
                case "statusID":
                    return "StatusID";
                    
                case "invoicingClientID":
                    return "InvoicingClientID";
                    
                case "flags":
                    return "Flags";
                    
                case "createdBy":
                    return "CreatedBy";
                    
                case "createdOn":
                    return "CreatedOn";
                    
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                    
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                                
                // Any unlisted name, null included, ends in an ArgumentException whose parameter
                // name is the unmatched text.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
