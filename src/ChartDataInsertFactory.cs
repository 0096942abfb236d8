/*
 * Turns a ChartData entity into the InsertChartData stored-procedure command and, after the
 * command has run, copies the key the database produced back onto the entity. Each entity property
 * becomes one typed input parameter, and a null property is declared without a value. The key
 * comes back through a single 8-byte output parameter. The repository passes this object to its
 * base Add and also hands it to its SQL error handler, which uses the name mapper to turn a
 * parameter named in a validation message into the matching entity property name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class ChartDataInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ChartData> 
    {        
        public ChartDataInsertFactory() {}
        /// <summary>
        /// Adds parameters in a fixed order: chartSetID first, then the optional columns, then the
        /// output key. The method reads only the entity passed in and keeps no state of its own, so
        /// one factory instance can build any number of commands.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ChartData chartData)
        {			
			DbCommand command = db.GetStoredProcCommand("InsertChartData");

            // ChartSetID is passed straight through with no null test, unlike the optional
            // properties below, so its value is sent exactly as the entity holds it.
            db.AddInParameter(command, "chartSetID", DbType.Int64, chartData.ChartSetID);

            // For a null property the parameter is still declared with its name and type but given
            // no value, so the procedure receives its full argument list either way; the same
            // two-branch pattern repeats for each optional property below.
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

            if (chartData.SchemeID == null)
            {
                db.AddInParameter(command, "schemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "schemeID", DbType.Int32, chartData.SchemeID);
            }

            // The name diplayValueFormat must match the stored procedure's parameter exactly and
            // also appears as a case in the mapper below, so renaming it in one place alone would
            // break either the call or the validation mapping.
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

            if (chartData.TransformExpression == null)
            {
                db.AddInParameter(command, "transformExpression", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "transformExpression", DbType.String, chartData.TransformExpression);
            }

            // DivisionID is declared as Int16, the narrowest integer here, matching the reader
            // side, which reads that column with GetInt16.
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

            // Active goes as a Boolean, and false and null are handled differently: false takes
            // the valued branch, and only null takes the valueless one.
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

            // The audit columns createdOn, createdBy, lastUpdatedOn and lastUpdatedBy are passed
            // from the entity like the other columns; this method fills in no timestamp or user
            // itself.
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

            // The key is declared as an Int64 output parameter with size 8, the byte width of a
            // long, so a value written by the procedure can be read back by SetNewID.
            db.AddOutParameter(command, "chartDataID", DbType.Int64, 8);
			
			return command;
        }

        /// <summary>
        /// Call this only after the command has executed, because the output parameter holds no
        /// result before then.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ChartData chartData)
        {
            // The unboxing cast to Int64 needs a boxed long; a DBNull value in the parameter would
            // raise InvalidCastException here.
            Int64 newChartDataID = (Int64)db.GetParameterValue(command, "ChartDataID");

            // Writing the key onto the caller's entity is how the insert reports its result, since
            // both this method and the repository's Add return void.
            chartData.ChartDataID = newChartDataID;
        }

        // helper method to map the db parameter to the entity property
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each camelCase procedure parameter name to its PascalCase entity property, for
            // example "unitID" to "UnitID". Matching is ordinal and case-sensitive, so "UnitID"
            // itself would fall to the default.
            switch (dbParameter)
            {
                // chartDataID is mapped even though it is only an output here, so an error naming
                // it can still be reported against the entity's key.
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
			    // Any name not listed throws ArgumentException with that name as the parameter
			    // name; inside the repository's handler, this exception propagates in place of the
			    // validation exception.
			    default:
				    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		    }
        }
    }
}
