/*
 * Turns a ControlLimitSet into an InsertControlLimitSet stored-procedure call, then copies the
 * generated key back into the entity. ConstructInsertCommand adds one input parameter per property
 * plus an output parameter for the key. After that command has run, SetNewID reads the output and
 * assigns ControlLimitSetID. MapDbParameterToBusinessEntityProperty lets the repository turn a
 * parameter name from a database validation message into the matching property name. The
 * repository's Add passes one instance both to the base Add and to its SQL error handler.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields; every method works only from its arguments.
    /// </summary>
    sealed class ControlLimitSetInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ControlLimitSet>
    {
        public ControlLimitSetInsertFactory()
        {
        }
        #region IInsertFactory Members

        /// <summary>
        /// Each property becomes one input parameter, in the fixed order below. A null property
        /// still yields its parameter, just without a value, so the command always carries the same
        /// fifteen inputs plus the output key. The key itself is not sent as an input.
        /// </summary>
        public System.Data.Common.DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, ControlLimitSet controlLimitSet)
        {
            // Get the stored procedure command
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("InsertControlLimitSet");

            // Add the parameters

            if (controlLimitSet.ChartID == null)
            {
                // The three-argument overload adds the parameter with no value, which is how a
                // missing chart reference is sent.
                db.AddInParameter(dbCommand, "chartID", DbType.Int64);
            }
            else
            {
                // A non-null nullable boxes to its underlying value, and the DbType fixes it as a
                // 64-bit integer parameter.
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

            if (controlLimitSet.ChartTypeID == null)
            {
                // DbTypes differ per parameter: the chart keys are Int64, the type, sequence,
                // group, location and flags values are Int32, and division is Int16.
                db.AddInParameter(dbCommand, "chartTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "chartTypeID", DbType.Int32, controlLimitSet.ChartTypeID);
            }

            // Description is a string, so only null counts as missing; an empty string is not null
            // and is sent as a value.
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

            if (controlLimitSet.DivisionID == null)
            {
                // DivisionID is the only parameter sent as Int16.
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

            // Audit fields are sent exactly as the entity holds them; nothing here fills in the
            // current time or user.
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
            // The new key comes back through this output parameter; 8 is its size in bytes, the
            // width of an Int64.
            db.AddOutParameter(dbCommand, "controlLimitSetID", DbType.Int64, 8);
            return dbCommand;
        }

        /// <summary>
        /// Call only after the command from ConstructInsertCommand has executed, because only then
        /// does the output parameter hold the new key.
        /// </summary>
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Data.Common.DbCommand command, ControlLimitSet controlLimitSet)
        {
             // The value is unboxed straight to Int64, so a DBNull output makes this cast throw
             // InvalidCastException instead of leaving the key unset.
             System.Int64 controlLimitSetIDNewValue = ((System.Int64)(db.GetParameterValue(command, "ControlLimitSetID")));
             controlLimitSet.ControlLimitSetID = controlLimitSetIDNewValue;
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Translates a procedure parameter name, as it appears in a validation error, to the
        /// entity property name. The match is exact and case-sensitive, so "ChartID" would not
        /// match.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The output key is listed too, so an error that names it can still be mapped.
                case "controlLimitSetID":
                    return "ControlLimitSetID";;
                case "chartID":
                    return "ChartID";;
                case "chartDataID":
                    return "ChartDataID";;
                case "chartTypeID":
                    return "ChartTypeID";;
                case "description":
                    return "Description";;
                case "statisticalAnalysisID":
                    return "StatisticalAnalysisID";;
                case "sequence":
                    return "Sequence";;
                case "groupID":
                    return "GroupID";;
                case "divisionID":
                    return "DivisionID";;
                case "locationID":
                    return "LocationID";;
                case "active":
                    return "Active";;
                case "flags":
                    return "Flags";;
                case "createdOn":
                    return "CreatedOn";;
                case "createdBy":
                    return "CreatedBy";;
                case "lastUpdatedOn":
                    return "LastUpdatedOn";;
                case "lastUpdatedBy":
                    return "LastUpdatedBy";;
                // An unknown name throws ArgumentException with the name as ParamName. In the
                // repository's handler, this exception then escapes in place of the validation
                // error being translated.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
