/*
 * Turns a ChartSet entity into a command for the UpdateChartSet procedure and maps database
 * parameter names back to entity property names for error reporting. ConstructUpdateCommand sends
 * the key plus every persisted property as input parameters, so the procedure receives the
 * entity's full state rather than only the fields that changed. Unlike the insert path, there is
 * no output parameter and no step to run after execution. The name map lets the repository turn a
 * validation message that names a parameter into an exception that names the property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// One instance serves both the base Save call and, on a SqlException, the repository's error
    /// handler, which is why both interfaces are implemented.
    /// </summary>
    internal class ChartSetUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.ChartSet>
    {
        public ChartSetUpdateFactory()
        {
        }

        /// <summary>
        /// Returns the command unexecuted. Parameter names match the cases in the map below and
        /// those of the insert factory, except that the key is an input here.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.ChartSet chartSet)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateChartSet");

            // The key is added first and always with its value, with no null branch like the other
            // properties have. It is the one input that the insert command leaves out.
            db.AddInParameter(command, "chartSetID", DbType.Int64, chartSet.ChartSetID);
            // A null property uses the overload without a value, and any other property passes its
            // value. The parameter is added either way, so a null property is sent as a parameter
            // with no value rather than being left out.
            if (chartSet.ChartSetName == null)
            {
                db.AddInParameter(command, "chartSetName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "chartSetName", DbType.String, chartSet.ChartSetName);
            }
            if (chartSet.Description == null)
            {
                db.AddInParameter(command, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "description", DbType.String, chartSet.Description);
            }
            if (chartSet.SchemeID == null)
            {
                db.AddInParameter(command, "schemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "schemeID", DbType.Int32, chartSet.SchemeID);
            }
            if (chartSet.ChartStatusID == null)
            {
                db.AddInParameter(command, "chartStatusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "chartStatusID", DbType.Int32, chartSet.ChartStatusID);
            }
            if (chartSet.StandardID == null)
            {
                db.AddInParameter(command, "standardID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "standardID", DbType.Int32, chartSet.StandardID);
            }
            if (chartSet.InstrumentID == null)
            {
                db.AddInParameter(command, "instrumentID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "instrumentID", DbType.Int32, chartSet.InstrumentID);
            }
            if (chartSet.AssessmentStatusID == null)
            {
                db.AddInParameter(command, "assessmentStatusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "assessmentStatusID", DbType.Int32, chartSet.AssessmentStatusID);
            }
            if (chartSet.DivisionID == null)
            {
                // Int16 here, matching the insert factory and the GetInt16 read of DivisionID.
                db.AddInParameter(command, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "divisionID", DbType.Int16, chartSet.DivisionID);
            }
            if (chartSet.LocationID == null)
            {
                db.AddInParameter(command, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "locationID", DbType.Int32, chartSet.LocationID);
            }
            if (chartSet.Active == null)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, chartSet.Active);
            }
            if (chartSet.ChartConfigurationID == null)
            {
                // Int64, the same width as the key.
                db.AddInParameter(command, "chartConfigurationID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "chartConfigurationID", DbType.Int64, chartSet.ChartConfigurationID);
            }
            if (chartSet.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, chartSet.Flags);
            }
            // The audit fields, CreatedOn and CreatedBy included, are sent from the entity as they
            // stand. Nothing in this method fills them in or preserves earlier values.
            if (chartSet.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, chartSet.CreatedOn);
            }
            if (chartSet.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, chartSet.CreatedBy);
            }
            if (chartSet.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, chartSet.LastUpdatedOn);
            }
            if (chartSet.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, chartSet.LastUpdatedBy);
            }
            if (chartSet.LockedOn == null)
            {
                db.AddInParameter(command, "lockedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lockedOn", DbType.DateTime, chartSet.LockedOn);
            }
            if (chartSet.LockedBy == null)
            {
                db.AddInParameter(command, "lockedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lockedBy", DbType.String, chartSet.LockedBy);
            }
            // No output parameter is added, so this path leaves the entity's key as it was.
            return(command);
        }

        /// <summary>
        /// This is the same case-sensitive table as in the insert factory: "lockedBy" yields
        /// "LockedBy", while "LockedBy" throws. If a parameter is renamed, both tables have to
        /// change with it.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "chartSetID":
                    return "ChartSetID";
                case "chartSetName":
                    return "ChartSetName";
                case "description":
                    return "Description";
                case "schemeID":
                    return "SchemeID";
                case "chartStatusID":
                    return "ChartStatusID";
                case "standardID":
                    return "StandardID";
                case "instrumentID":
                    return "InstrumentID";
                case "assessmentStatusID":
                    return "AssessmentStatusID";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "active":
                    return "Active";
                case "chartConfigurationID":
                    return "ChartConfigurationID";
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
                case "lockedOn":
                    return "LockedOn";
                case "lockedBy":
                    return "LockedBy";
                default:
                    // The ArgumentException names the unmatched parameter, so a validation error
                    // citing an unknown name reaches the caller as ArgumentException instead of a
                    // repository exception.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
