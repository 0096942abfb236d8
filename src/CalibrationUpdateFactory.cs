/*
 * Builds the command for the UpdateCalibration stored procedure from a Calibration entity, and
 * maps procedure parameter names back to entity property names. CalibrationRepository.Save creates
 * this factory and hands it to the base Save, which uses ConstructUpdateCommand to get the
 * command. If the procedure raises a validation error, the repository's HandleSqlException takes
 * the text before the first ':' of the error message and passes it to
 * MapDbParameterToBusinessEntityProperty, so that the RepositoryValidationException it throws
 * names an entity property. The two methods keep no fields, so one instance can serve any number
 * of calls.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
        /// <summary>
        /// Class that constructs the DbCommand object required to update a Calibration to the database. 
        /// </summary>
        internal class CalibrationUpdateFactory : IUpdateFactory<Calibration>
        {
                /// <summary>
                /// Constructs a DbCommand object that can be used to update a Calibration to the database.
                /// </summary>
                /// <param name="db">Database object that knows how to create a DbCommand object </param>
                /// <param name="calibration">Calibration business entity that is to be updated to the database</param>
                /// <returns>DbCommand that can be used for updating the Calibration business entity to the database</returns>
                public System.Data.Common.DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Calibration calibration)
                {
                        // The parameter names added below must match the procedure's parameters.
                        // The same names must also appear as cases in the mapper further down, or
                        // validation errors about them cannot be mapped.
                        DbCommand cmd = db.GetStoredProcCommand("UpdateCalibration");

                        // The insert factory declares calibrationID as an output so it can receive
                        // the new key. Here the existing ID is passed in instead, and it selects
                        // which row the procedure changes.
                        db.AddInParameter(cmd, "calibrationID", System.Data.DbType.Int32, calibration.CalibrationID);

                        // LocationID, InstrumentID and, further down, CalibrationCompletedByUser
                        // are added directly with no check for a missing value, unlike the
                        // optional fields.
                        db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, calibration.LocationID);
                        db.AddInParameter(cmd, "instrumentID", System.Data.DbType.Int32, calibration.InstrumentID);
                        // Each optional field follows one pattern. When the entity holds no value,
                        // the parameter is still added with its type but without a value;
                        // otherwise it is added with the value. Either way the command carries the
                        // same parameter list whichever fields are set.
                        if (!calibration.CalibrationDate.HasValue)
                                db.AddInParameter(cmd, "calibrationDate", System.Data.DbType.DateTime);
                        else
                                db.AddInParameter(cmd, "calibrationDate", System.Data.DbType.DateTime, calibration.CalibrationDate);
                        if (!calibration.TargetValue1.HasValue)
                                db.AddInParameter(cmd, "targetValue1", System.Data.DbType.Decimal);
                        else
                                db.AddInParameter(cmd, "targetValue1", System.Data.DbType.Decimal, calibration.TargetValue1);
                        if (!calibration.TargetValue2.HasValue)
                                db.AddInParameter(cmd, "targetValue2", System.Data.DbType.Decimal);
                        else
                                db.AddInParameter(cmd, "targetValue2", System.Data.DbType.Decimal, calibration.TargetValue2);
                        if (!calibration.AchivedValue1.HasValue)
                                db.AddInParameter(cmd, "achivedValue1", System.Data.DbType.Decimal);
                        else
                                db.AddInParameter(cmd, "achivedValue1", System.Data.DbType.Decimal, calibration.AchivedValue1);
                        if (!calibration.AchivedValue2.HasValue)
                                db.AddInParameter(cmd, "achivedValue2", System.Data.DbType.Decimal);
                        else
                                db.AddInParameter(cmd, "achivedValue2", System.Data.DbType.Decimal, calibration.AchivedValue2);
                        if (!calibration.Status.HasValue)
                                db.AddInParameter(cmd, "status", System.Data.DbType.Boolean);
                        else
                                db.AddInParameter(cmd, "status", System.Data.DbType.Boolean, calibration.Status);
                        if (!calibration.Flags.HasValue)
                                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
                        else
                                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, calibration.Flags);
                        db.AddInParameter(cmd, "calibrationCompletedByUser", System.Data.DbType.Boolean, calibration.CalibrationCompletedByUser);
                        // String fields are tested against null rather than HasValue. An empty
                        // string is not null, so it is sent as a value.
                        if (calibration.CreatedBy == null)
                                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
                        else
                                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, calibration.CreatedBy);
                        // The audit fields are sent exactly as the entity holds them. This factory
                        // does not fill in a user or a time, so any such values must already be on
                        // the entity before Save is called.
                        if (!calibration.CreatedOn.HasValue)
                                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
                        else
                                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, calibration.CreatedOn);
                        if (calibration.LastUpdatedBy == null)
                                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
                        else
                                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, calibration.LastUpdatedBy);
                        if (!calibration.LastUpdatedOn.HasValue)
                                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
                        else
                                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, calibration.LastUpdatedOn);

                        // The command is returned unexecuted; running it is left to the caller.
                        return cmd;
                }

                /// <summary>
                /// Maps from database parameters to Calibration business entity properties.
                /// </summary>
                /// <param name="dbParameter">The database parameter name to find the associated Calibration business entity property name for.</param>
                /// <returns>The Calibration business entity property name that is mapped from the database parameter.</returns>
                public string MapDbParameterToBusinessEntityProperty(string dbParameter)
                {
                        // Example: for an error message "instrumentID:some text",
                        // HandleSqlException passes "instrumentID", and this returns
                        // "InstrumentID". Matching is case-sensitive, because a C# switch on a
                        // string compares ordinally, so the input "InstrumentID" would fall
                        // through to default.
                        switch (dbParameter)
                        {
                                // The case list also holds names that ConstructUpdateCommand does
                                // not send, such as filePath and calibrationExpireDate. A
                                // validation error naming one of these still maps to a property.
                                case "locationID":
                                        return "LocationID";
                                case "active":
                                        return "Active";
                                case "calibrationExpireDate":
                                        return "CalibrationExpireDate";
                                case "createdBy":
                                        return "CreatedBy";
                                case "createdOn":
                                        return "CreatedOn";
                                case "filePath":
                                        return "FilePath";
                                case "flags":
                                        return "Flags";
                                case "calibrationConfigurationID":
                                        return "CalibrationConfigurationID";
                                case "calibrationID":		
                                        return "CalibrationID";	
                                case "lastUpdatedBy":
                                        return "LastUpdatedBy";
                                case "lastUpdatedOn":
                                        return "LastUpdatedOn";
                                case "instrumentID":
                                        return "InstrumentID";
                                case "calibrationDate":
                                        return "CalibrationDate";
                                case "targetValue1":
                                        return "TargetValue1";
                                case "targetValue2":
                                        return "TargetValue2";
                                case "achivedValue1":
                                        return "AchivedValue1";
                                case "achivedValue2":
                                        return "AchivedValue2";
                                case "status":
                                        return "Status";
                                case "calibrationCompletedByUser":
                                        return "CalibrationCompletedByUser";
                                default:
                                        // Any name not listed, null included, throws an
                                        // ArgumentException carrying the name as its message. When
                                        // this happens inside HandleSqlException, that exception
                                        // escapes in place of the validation exception being
                                        // built.
                                        throw new ArgumentException(dbParameter);
                        }
                }
        }
}
