/*
 * Turns an existing ControlLimitSet into an UpdateControlLimitSet stored-procedure call, and maps
 * parameter names from database validation errors back to property names. The key is sent first as
 * a plain input. It is followed by the same fifteen inputs as the insert factory, with the same
 * null handling, order and DbTypes. No output parameter is added. The repository's Save passes one
 * instance both to the base Save and to its SQL error handler.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class ControlLimitSetUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ControlLimitSet>
    {
        #region IUpdateFactory Members

        /// <summary>
        /// The key is added without a null check, so whatever ControlLimitSetID holds is sent as
        /// the identity of the row to update.
        /// </summary>
        public System.Data.Common.DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, ControlLimitSet controlLimitSet)
        {
            // Get the stored procedure command
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("UpdateControlLimitSet");

            // Add the parameters

            db.AddInParameter(dbCommand, "controlLimitSetID", DbType.Int64, controlLimitSet.ControlLimitSetID);

            // From here every property follows one pattern: null adds the parameter without a
            // value, otherwise the value is sent, so the procedure sees the full parameter list
            // either way.
            if (controlLimitSet.ChartID == null)
            {
                db.AddInParameter(dbCommand, "chartID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "chartID", DbType.Int64, controlLimitSet.ChartID);
            }

            if (controlLimitSet.ChartDataID == null)
            {
                db.AddInParameter(dbCommand, "chartDataID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "chartDataID", DbType.Int64, controlLimitSet.ChartDataID);
            }

            // Integer widths differ per column: chart keys are Int64; chart type, sequence, group,
            // location and flags are Int32; division is Int16.
            if (controlLimitSet.ChartTypeID == null)
            {
                db.AddInParameter(dbCommand, "chartTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "chartTypeID", DbType.Int32, controlLimitSet.ChartTypeID);
            }

            // Only null counts as missing; an empty Description is sent as an empty string.
            if (controlLimitSet.Description == null)
            {
                db.AddInParameter(dbCommand, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "description", DbType.String, controlLimitSet.Description);
            }

            if (controlLimitSet.StatisticalAnalysisID == null)
            {
                db.AddInParameter(dbCommand, "statisticalAnalysisID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "statisticalAnalysisID", DbType.Int64, controlLimitSet.StatisticalAnalysisID);
            }

            if (controlLimitSet.Sequence == null)
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int32, controlLimitSet.Sequence);
            }

            if (controlLimitSet.GroupID == null)
            {
                db.AddInParameter(dbCommand, "groupID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "groupID", DbType.Int32, controlLimitSet.GroupID);
            }

            // DivisionID is the one parameter sent as Int16.
            if (controlLimitSet.DivisionID == null)
            {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, controlLimitSet.DivisionID);
            }

            if (controlLimitSet.LocationID == null)
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, controlLimitSet.LocationID);
            }

            if (controlLimitSet.Active == null)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, controlLimitSet.Active);
            }

            if (controlLimitSet.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, controlLimitSet.Flags);
            }

            // Creation audit fields are sent on update as well, exactly as the entity holds them;
            // nothing here preserves or fills them in.
            if (controlLimitSet.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, controlLimitSet.CreatedOn);
            }

            if (controlLimitSet.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, controlLimitSet.CreatedBy);
            }

            // The update audit values come only from the entity; nothing here sets the time or
            // user.
            if (controlLimitSet.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, controlLimitSet.LastUpdatedOn);
            }

            if (controlLimitSet.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, controlLimitSet.LastUpdatedBy);
            }


            // The command is returned unexecuted. It has no output parameter, so nothing is read
            // back after an update.
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Uses the same exact, case-sensitive table as the insert factory, so a validation error
        /// naming any of the sixteen update parameters maps to a property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "controlLimitSetID":
                    return "ControlLimitSetID";
                case "chartID":
                    return "ChartID";
                case "chartDataID":
                    return "ChartDataID";
                case "chartTypeID":
                    return "ChartTypeID";
                case "description":
                    return "Description";
                case "statisticalAnalysisID":
                    return "StatisticalAnalysisID";
                case "sequence":
                    return "Sequence";
                case "groupID":
                    return "GroupID";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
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
                // An unmapped name throws ArgumentException, which then escapes the repository's
                // error handler in place of the validation exception.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
