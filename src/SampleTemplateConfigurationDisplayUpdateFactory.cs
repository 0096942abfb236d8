/*
 * Builds the command for the UpdateSampleTemplateConfigurationDisplay stored procedure from a
 * SampleTemplateConfigurationDisplay, adding eighteen input parameters in a fixed order, and maps
 * each parameter name back to the entity property it came from. The Int64 display ID and Active
 * are added directly; every other property goes through a null test that picks between the
 * AddInParameter overload with a value and the one without. No output parameter is added, so this
 * class reads nothing back from the database.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class SampleTemplateConfigurationDisplayUpdateFactory : IDbToBusinessEntityNameMapper
		,IUpdateFactory<SampleTemplateConfigurationDisplay>
    {
        #region IUpdateFactory<SampleTemplateConfigurationDisplay> Members

        /// <summary>
        /// Every parameter is added whether or not its property has a value, so the command always
        /// carries the full set of eighteen names and only the values differ from one entity to the
        /// next.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, SampleTemplateConfigurationDisplay sampleTemplateConfigurationDisplay)
        {

            DbCommand updateCommand = db.GetStoredProcCommand("UpdateSampleTemplateConfigurationDisplay");
            // The display ID and the configuration ID below are typed Int64, while scheme,
            // sequence, location and flags use Int32.
            db.AddInParameter(updateCommand, "sampleTemplateConfigurationDisplayID", DbType.Int64, sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayID);
             // When the property is null, the three-argument AddInParameter overload is used,
             // which declares the parameter with its name and type but supplies no value;
             // otherwise the value is passed. The same pattern repeats for each nullable property
             // that follows.
             if (sampleTemplateConfigurationDisplay.SampleTemplateConfigurationID == null)
            {
                db.AddInParameter(updateCommand, "sampleTemplateConfigurationID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(updateCommand, "sampleTemplateConfigurationID", DbType.Int64, sampleTemplateConfigurationDisplay.SampleTemplateConfigurationID);
            }
             // String properties use the same null test, so an empty string is not null and is
             // sent as a value, while a null string takes the overload without a value.
             if (sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayCategory == null)
            {
                db.AddInParameter(updateCommand, "sampleTemplateConfigurationDisplayCategory", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "sampleTemplateConfigurationDisplayCategory", DbType.String, sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayCategory);
            }
             if (sampleTemplateConfigurationDisplay.FieldName == null)
            {
                db.AddInParameter(updateCommand, "fieldName", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "fieldName", DbType.String, sampleTemplateConfigurationDisplay.FieldName);
            }
             if (sampleTemplateConfigurationDisplay.Caption == null)
            {
                db.AddInParameter(updateCommand, "caption", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "caption", DbType.String, sampleTemplateConfigurationDisplay.Caption);
            }
             // SchemeID follows the same pattern with DbType.Int32; e.g. an entity with no scheme
             // still adds "schemeID", just without a value.
             if (sampleTemplateConfigurationDisplay.SchemeID == null)
            {
                db.AddInParameter(updateCommand, "schemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "schemeID", DbType.Int32, sampleTemplateConfigurationDisplay.SchemeID);
            }
             if (sampleTemplateConfigurationDisplay.Value1 == null)
            {
                db.AddInParameter(updateCommand, "value1", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "value1", DbType.String, sampleTemplateConfigurationDisplay.Value1);
            }
             if (sampleTemplateConfigurationDisplay.Value2 == null)
            {
                db.AddInParameter(updateCommand, "value2", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "value2", DbType.String, sampleTemplateConfigurationDisplay.Value2);
            }
             if (sampleTemplateConfigurationDisplay.Value3 == null)
            {
                db.AddInParameter(updateCommand, "value3", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "value3", DbType.String, sampleTemplateConfigurationDisplay.Value3);
            }
             if (sampleTemplateConfigurationDisplay.Value4 == null)
            {
                db.AddInParameter(updateCommand, "value4", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "value4", DbType.String, sampleTemplateConfigurationDisplay.Value4);
            }
             if (sampleTemplateConfigurationDisplay.Sequence == null)
            {
                db.AddInParameter(updateCommand, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequence", DbType.Int32, sampleTemplateConfigurationDisplay.Sequence);
            }
             if (sampleTemplateConfigurationDisplay.LocationID == null)
            {
                db.AddInParameter(updateCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "locationID", DbType.Int32, sampleTemplateConfigurationDisplay.LocationID);
            }
             if (sampleTemplateConfigurationDisplay.Flags == null)
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, sampleTemplateConfigurationDisplay.Flags);
            }
             // Active has no null branch: its current value is passed as it stands, so it is added
             // the same way whatever the entity holds.
             db.AddInParameter(updateCommand, "active", DbType.Boolean, sampleTemplateConfigurationDisplay.Active);

             if (sampleTemplateConfigurationDisplay.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, sampleTemplateConfigurationDisplay.LastUpdatedBy);
            }
             // The audit fields are copied from the entity like the rest; this method does not
             // fill in LastUpdatedOn, LastUpdatedBy, CreatedOn or CreatedBy itself, so whatever
             // the caller set is what the procedure receives.
             if (sampleTemplateConfigurationDisplay.LastUpdatedOn == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, sampleTemplateConfigurationDisplay.LastUpdatedOn);
            }
             if (sampleTemplateConfigurationDisplay.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, sampleTemplateConfigurationDisplay.CreatedBy);
            }
             if (sampleTemplateConfigurationDisplay.CreatedOn == null)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, sampleTemplateConfigurationDisplay.CreatedOn);
            }
            // The command is returned unexecuted; running it and handling the outcome is left to
            // the caller.
            return updateCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The eighteen cases mirror the eighteen parameter names added above one for one, each
        /// returning the property name with its first letter capitalised; e.g. "value3" maps to
        /// "Value3". Matching is case sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleTemplateConfigurationDisplayID":
                    return "SampleTemplateConfigurationDisplayID";

                case "sampleTemplateConfigurationID":
                    return "SampleTemplateConfigurationID";

                case "sampleTemplateConfigurationDisplayCategory":
                    return "SampleTemplateConfigurationDisplayCategory";

                case "fieldName":
                    return "FieldName";

                case "caption":
                    return "Caption";

                case "schemeID":
                    return "SchemeID";

                case "value1":
                    return "Value1";

                case "value2":
                    return "Value2";

                case "value3":
                    return "Value3";

                case "value4":
                    return "Value4";

                case "sequence":
                    return "Sequence";

                case "locationID":
                    return "LocationID";

                case "flags":
                    return "Flags";

                case "active":
                    return "Active";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                // Any name outside the eighteen throws ArgumentException, with the resource
                // message formatted in the current culture and the unknown name passed as the
                // exception's parameter name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
