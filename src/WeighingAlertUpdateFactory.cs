/*
 * Builds the UpdateWeighingAlert stored-procedure command from a WeighingAlert entity. It also
 * maps the procedure's parameter names back to entity property names when a validation error is
 * reported. Optional fields are checked one by one: a null reference or an empty nullable adds the
 * parameter without a value, and otherwise the value is attached. JobID, LocationID,
 * WeighingDataID and WeighingAlertID are attached at the end without such a check.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class WeighingAlertUpdateFactory : IDbToBusinessEntityNameMapper, 
                                                BraveNor.LIMS.DAL.DataAccess.IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert>
    {
        /// <summary>
        /// Every parameter is added on every call, whichever branch runs, so the command always
        /// carries the same set of names; only whether a value is attached varies.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert weighingAlert)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateWeighingAlert");

            // The three-argument AddInParameter overload adds the parameter with its type but no
            // value; this pattern repeats for each optional field below.
            if (weighingAlert.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, weighingAlert.CreatedBy);
            }

            // Nullable value fields are tested with HasValue; when a value is set, the nullable
            // itself is passed as the parameter value.
            if (!weighingAlert.CreatedOn.HasValue)
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, weighingAlert.CreatedOn);
            }

            if (weighingAlert.ElementSymbol == null)
            {
                db.AddInParameter(cmd, "elementSymbol", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "elementSymbol", System.Data.DbType.String, weighingAlert.ElementSymbol);
            }

            // Type and Alert are strings, so only a null reference, not an empty string, triggers
            // the no-value form.
            if (weighingAlert.Type == null)
            {
                db.AddInParameter(cmd, "type", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "type", System.Data.DbType.String, weighingAlert.Type);
            }

            if (weighingAlert.Alert == null)
            {
                db.AddInParameter(cmd, "alert", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "alert", System.Data.DbType.String, weighingAlert.Alert);
            }

            if (!weighingAlert.ResultID.HasValue)
            {
                db.AddInParameter(cmd, "resultID", System.Data.DbType.Int64);
            }
            else
            {
                db.AddInParameter(cmd, "resultID", System.Data.DbType.Int64, weighingAlert.ResultID);
            }

            if (!weighingAlert.SampleID.HasValue)
            {
                db.AddInParameter(cmd, "sampleID", System.Data.DbType.Int64);
            }
            else
            {
                db.AddInParameter(cmd, "sampleID", System.Data.DbType.Int64, weighingAlert.SampleID);
            }

            if (!weighingAlert.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, weighingAlert.Flags);
            }

            // These four are passed without a null check, so whatever the entity holds is sent as
            // is.
            db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, weighingAlert.JobID);
            db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, weighingAlert.LocationID);
            db.AddInParameter(cmd, "weighingDataID", System.Data.DbType.Int64, weighingAlert.WeighingDataID);
            db.AddInParameter(cmd, "weighingAlertID", System.Data.DbType.Int64, weighingAlert.WeighingAlertID);

            return cmd;
        }

        /// <summary>
        /// Converts camel-case parameter names to the entity's PascalCase names, e.g.
        /// weighingDataID becomes WeighingDataID, so a validation exception names a property. The
        /// list also covers names this command does not send, such as capturedDateTime, entry and
        /// target, so errors naming them still map.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "capturedDateTime": 
                {
                    return "CapturedDateTime";
                }

                case "createdBy": 
                {
                    return "CreatedBy";
                }

                case "createdOn": 
                {
                    return "CreatedOn";
                }

                case "elementSymbol": 
                {
                    return "ElementSymbol";
                }

                case "entry": 
                {
                    return "Entry";
                }

                case "alert": 
                {
                    return "Alert";
                }

                case "type": 
                {
                    return "Type";
                }

                case "flags": 
                {
                    return "Flags";
                }

                case "jobID": 
                {
                    return "JobID";
                }

                case "locationID": 
                {
                    return "LocationID";
                }

                case "lastUpdatedBy": 
                {
                    return "LastUpdatedBy";
                }

                case "lastUpdatedOn": 
                {
                    return "LastUpdatedOn";
                }

                case "manual": 
                {
                    return "Manual";
                }

                case "resultID": 
                {
                    return "ResultID";
                }

                case "sampleID": 
                {
                    return "SampleID";
                }

                case "success": 
                {
                    return "Success";
                }

                case "target": 
                {
                    return "Target";
                }

                case "unit": 
                {
                    return "Unit";
                }

                case "weighingAlertID": 
                {
                    return "WeighingAlertID";
                }

                case "weighingDataID": 
                {
                    return "WeighingDataID";
                }
            }

            // Any unlisted name raises ArgumentException, with the InvalidParameterName resource
            // as the message and the name as ParamName.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
