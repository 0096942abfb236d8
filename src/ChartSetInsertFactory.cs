/*
 * Turns a ChartSet entity into a stored-procedure insert command and, once the insert has run,
 * copies the database-generated key back onto the entity. ConstructInsertCommand adds one input
 * parameter per persisted property plus an Int64 output parameter for the key. SetNewID reads that
 * output parameter, so it has to be given the same command after it has executed.
 * MapDbParameterToBusinessEntityProperty turns parameter names reported by the database back into
 * entity property names, which the repository uses when it converts a validation error into an
 * exception.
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
    /// Implements both the insert contract and the name-mapping contract, so the repository can
    /// pass one instance to the base Add call and, on a SqlException, the same instance to its
    /// error handler.
    /// </summary>
    internal sealed class ChartSetInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.ChartSet>
    {
        public ChartSetInsertFactory()
        {
        }

        /// <summary>
        /// Builds an unexecuted command for the InsertChartSet procedure. The parameter names used
        /// here are the ones the name map below accepts, so renaming one means changing both
        /// places.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.ChartSet chartSet)
        {
            DbCommand command = db.GetStoredProcCommand("InsertChartSet");

            // Every property follows the same pattern: a null value takes the overload without a
            // value argument, and a non-null value is passed through. Either way the parameter is
            // always added, so the procedure receives the full set of inputs whichever properties
            // are filled in.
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
                // DivisionID is sent as Int16, where the other IDs use Int32. This matches the
                // GetInt16 read in the row factories.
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
                // ChartConfigurationID is 64-bit, the same width as the key.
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
            // The new key comes back through this output parameter, and 8 is the byte size of an
            // Int64. No input value is sent for the key on insert.
            db.AddOutParameter(command, "chartSetID", DbType.Int64, 8);
            return(command);
        }

        /// <summary>
        /// Reads the generated key from the command built above and stores it on the entity. Before
        /// the command has executed, the parameter holds no generated value.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.ChartSet chartSet)
        {
            // The unboxing cast needs a boxed long. Any other value, DBNull included, throws
            // InvalidCastException.
            var chartSetIDField = (long) db.GetParameterValue(command, "ChartSetID");
            chartSet.ChartSetID = chartSetIDField;
        }

        /// <summary>
        /// Maps a parameter name, as it appears in a database validation message, to the matching
        /// ChartSet property name. The switch is case-sensitive: "schemeID" yields "SchemeID", but
        /// "SchemeID" falls to the default and throws. The key name chartSetID is accepted too,
        /// even though it is only an output parameter here.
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
                    // Unknown names throw ArgumentException with the unmatched name as the
                    // parameter name. The message is the shared InvalidParameterName resource,
                    // formatted without arguments.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
