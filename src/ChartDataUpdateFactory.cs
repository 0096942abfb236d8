/*
 * Turns an existing ChartData entity into the UpdateChartData stored-procedure command, keyed by
 * its ChartDataID, and maps procedure parameter names back to entity property names. Every column
 * is sent, so the procedure receives the entity's full state rather than only changed values, and
 * null properties become valueless parameters. The repository's Save passes this object to the
 * base class to build the command. On a SqlException, Save also passes it to the error handler to
 * name the failing property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    internal class ChartDataUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ChartData> 
    {
        public ChartDataUpdateFactory() {}

        /// <summary>
        /// Differs from the insert command in two ways: the key goes in as an input parameter, and
        /// no output parameter is added, so nothing is read back after execution.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ChartData chartData)		
        {
			DbCommand command = db.GetStoredProcCommand("UpdateChartData");			

			// The key is sent exactly as the entity holds it, so the entity must already carry the
			// key of the row to be changed, as one loaded or inserted earlier would.
			db.AddInParameter(command, "chartDataID", DbType.Int64, chartData.ChartDataID);
		
			// ChartSetID is likewise passed without a null test, while each property after it gets
			// the two-branch treatment.
			db.AddInParameter(command, "chartSetID", DbType.Int64, chartData.ChartSetID);

            // When DataName is null, only the name and type are declared and no value is supplied,
            // so the update still has one parameter per column; the remaining properties follow
            // this same pattern.
            if (chartData.DataName == null)
            {
                db.AddInParameter(command, "dataName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "dataName", DbType.String, chartData.DataName);
            }

            if (chartData.Sequence == null)
            {
                db.AddInParameter(command, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "sequence", DbType.Int32, chartData.Sequence);
            }

            if (chartData.ReportedName == null)
            {
                db.AddInParameter(command, "reportedName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "reportedName", DbType.String, chartData.ReportedName);
            }

            if (chartData.ElementSymbol == null)
            {
                db.AddInParameter(command, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "elementSymbol", DbType.String, chartData.ElementSymbol);
            }

            if (chartData.DigestCode == null)
            {
                db.AddInParameter(command, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "digestCode", DbType.String, chartData.DigestCode);
            }

            // SchemeID, UnitID, DataInstance, LocationID and Flags use DbType.Int32, matching the
            // GetInt32 calls that read these columns back.
            if (chartData.SchemeID == null)
            {
                db.AddInParameter(command, "schemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "schemeID", DbType.Int32, chartData.SchemeID);
            }

            // The name diplayValueFormat is spelled here exactly as in the insert factory, in the
            // mapper and in the entity property DiplayValueFormat; all of them must stay in step.
            if (chartData.DiplayValueFormat == null)
            {
                db.AddInParameter(command, "diplayValueFormat", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "diplayValueFormat", DbType.String, chartData.DiplayValueFormat);
            }

            if (chartData.UnitID == null)
            {
                db.AddInParameter(command, "unitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "unitID", DbType.Int32, chartData.UnitID);
            }

            if (chartData.DisplayTransformValueFormat == null)
            {
                db.AddInParameter(command, "displayTransformValueFormat", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "displayTransformValueFormat", DbType.String, chartData.DisplayTransformValueFormat);
            }

            if (chartData.DisplayPTValueFormat == null)
            {
                db.AddInParameter(command, "displayPTValueFormat", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "displayPTValueFormat", DbType.String, chartData.DisplayPTValueFormat);
            }

            if (chartData.DisplayDeltaValueFormat == null)
            {
                db.AddInParameter(command, "displayDeltaValueFormat", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "displayDeltaValueFormat", DbType.String, chartData.DisplayDeltaValueFormat);
            }

            if (chartData.DisplayEWMAValueFormat == null)
            {
                db.AddInParameter(command, "displayEWMAValueFormat", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "displayEWMAValueFormat", DbType.String, chartData.DisplayEWMAValueFormat);
            }

            if (chartData.DataInstance == null)
            {
                db.AddInParameter(command, "dataInstance", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "dataInstance", DbType.Int32, chartData.DataInstance);
            }

            // TransformExpression is a string like the format properties, so an empty string
            // counts as a value and takes the valued branch; only null is sent without one.
            if (chartData.TransformExpression == null)
            {
                db.AddInParameter(command, "transformExpression", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "transformExpression", DbType.String, chartData.TransformExpression);
            }

            // DivisionID is the only 16-bit parameter; if its type changes here, the reader's
            // GetInt16 call must change with it.
            if (chartData.DivisionID == null)
            {
                db.AddInParameter(command, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "divisionID", DbType.Int16, chartData.DivisionID);
            }

            if (chartData.LocationID == null)
            {
                db.AddInParameter(command, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "locationID", DbType.Int32, chartData.LocationID);
            }

            // A nullable Active holding false still takes the valued branch, so false is written
            // rather than left without a value.
            if (chartData.Active == null)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, chartData.Active);
            }

            if (chartData.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, chartData.Flags);
            }

            // CreatedOn and CreatedBy are resent from the entity on every update, so an entity
            // built with only the new values sends them as valueless parameters.
            if (chartData.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, chartData.CreatedOn);
            }

            if (chartData.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, chartData.CreatedBy);
            }

            // LastUpdatedOn and LastUpdatedBy are also taken from the entity; this method does not
            // stamp the current time or user.
            if (chartData.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, chartData.LastUpdatedOn);
            }

            if (chartData.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, chartData.LastUpdatedBy);
            }

			// The command is returned unexecuted; running it is left to the caller.
			return command;
        }

        // helper method to map the db parameter to the entity property
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unknown or wrongly cased names throw, so a validation message from UpdateChartData
            // must name a parameter in the exact camelCase form used above, such as "flags" rather
            // than "Flags".
            switch (dbParameter)
            {
                case "chartDataID":
                    return "ChartDataID";
                case "chartSetID":
                    return "ChartSetID";
                case "dataName":
                    return "DataName";
                case "sequence":
                    return "Sequence";
                case "reportedName":
                    return "ReportedName";
                case "elementSymbol":
                    return "ElementSymbol";
                case "digestCode":
                    return "DigestCode";
                case "schemeID":
                    return "SchemeID";
                case "diplayValueFormat":
                    return "DiplayValueFormat";
                case "unitID":
                    return "UnitID";
                case "displayTransformValueFormat":
                    return "DisplayTransformValueFormat";
                case "displayPTValueFormat":
                    return "DisplayPTValueFormat";
                case "displayDeltaValueFormat":
                    return "DisplayDeltaValueFormat";
                case "displayEWMAValueFormat":
                    return "DisplayEWMAValueFormat";
                case "dataInstance":
                    return "DataInstance";
                case "transformExpression":
                    return "TransformExpression";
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
			    // The exception message comes from a resource formatted with the current culture,
			    // and the rejected name is passed as its parameter name.
			    default:
				    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		    }
        }
    }

}
