/*
 * Builds the InsertHistoricalData stored-procedure command from a HistoricalData entity, copies
 * the generated id back into it, and maps parameter names to property names.
 * ConstructInsertCommand sends the entity's fields as input parameters, leaving out RCount, and
 * declares the id as a 64-bit output parameter. The command must be executed between
 * ConstructInsertCommand and SetNewID, because SetNewID only reads the output value that execution
 * fills in.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and without fields; all three methods work only from their arguments.
    /// </summary>
    internal sealed class HistoricalDataInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<HistoricalData>
    {
        /// <summary>
        /// Adds the parameters in a fixed order ending with the output id, and returns the command
        /// unexecuted.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, HistoricalData historicalData)
        {
            DbCommand command = db.GetStoredProcCommand("InsertHistoricalData");
            // These fields are passed straight through with no null branch: DivisionID,
            // LocationID, ClientID, ProductID, GradeID and SchemeID. IsPilotFirstSample, Active,
            // STDDEV and MeanValue are passed the same way. Every other field uses the null check
            // pattern that starts below.
            db.AddInParameter(command, "divisionID", DbType.Int16, historicalData.DivisionID);
            db.AddInParameter(command, "locationID", DbType.Int32, historicalData.LocationID);
            db.AddInParameter(command, "clientID", DbType.Int32, historicalData.ClientID);
            db.AddInParameter(command, "productID", DbType.Int32, historicalData.ProductID);
            // A null property adds the parameter by name and type only, through the AddInParameter
            // overload that takes no value; otherwise the value is supplied. Example:
            // ProductSubCategory null adds productSubCategory with no value argument, while "A"
            // adds it with "A".
            if (historicalData.ProductSubCategory == null)
            {
                db.AddInParameter(command, "productSubCategory", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "productSubCategory", DbType.String, historicalData.ProductSubCategory);
            }
            db.AddInParameter(command, "gradeID", DbType.Int32, historicalData.GradeID);
            db.AddInParameter(command, "schemeID", DbType.Int32, historicalData.SchemeID);
            if (historicalData.ElementName == null)
            {
                db.AddInParameter(command, "elementName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "elementName", DbType.String, historicalData.ElementName);
            }
            // The same null branch repeats from here for numeric, date and decimal fields.
            if (historicalData.PreformedHeaderID == null)
            {
                db.AddInParameter(command, "preformedHeaderID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "preformedHeaderID", DbType.Int32, historicalData.PreformedHeaderID);
            }
            if (historicalData.UnitID == null)
            {
                db.AddInParameter(command, "unitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "unitID", DbType.Int32, historicalData.UnitID);
            }
            if (historicalData.Calculation == null)
            {
                db.AddInParameter(command, "calculation", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "calculation", DbType.String, historicalData.Calculation);
            }
            if (historicalData.PrepWeight == null)
            {
                db.AddInParameter(command, "prepWeight", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "prepWeight", DbType.String, historicalData.PrepWeight);
            }
            if (historicalData.PilotType == null)
            {
                db.AddInParameter(command, "pilotType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "pilotType", DbType.String, historicalData.PilotType);
            }
            if (historicalData.PilotFrequency == null)
            {
                db.AddInParameter(command, "pilotFrequency", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "pilotFrequency", DbType.String, historicalData.PilotFrequency);
            }
            if (historicalData.LastPilotDate == null)
            {
                db.AddInParameter(command, "lastPilotDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastPilotDate", DbType.DateTime, historicalData.LastPilotDate);
            }
            db.AddInParameter(command, "isPilotFirstSample", DbType.Boolean, historicalData.IsPilotFirstSample);
            // The four limits are sent independently; no ordering between lower, upper and warning
            // values is checked before the insert.
            if (historicalData.LCL == null)
            {
                db.AddInParameter(command, "lCL", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "lCL", DbType.Decimal, historicalData.LCL);
            }
            if (historicalData.LCLWarning == null)
            {
                db.AddInParameter(command, "lCLWarning", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "lCLWarning", DbType.Decimal, historicalData.LCLWarning);
            }
            if (historicalData.UCL == null)
            {
                db.AddInParameter(command, "uCL", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "uCL", DbType.Decimal, historicalData.UCL);
            }
            if (historicalData.UCLWarning == null)
            {
                db.AddInParameter(command, "uCLWarning", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "uCLWarning", DbType.Decimal, historicalData.UCLWarning);
            }
            db.AddInParameter(command, "active", DbType.Boolean, historicalData.Active);
            if (historicalData.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, historicalData.Flags);
            }
            // Audit values come from the entity exactly as the caller set them; nothing here
            // stamps the current time or user.
            if (historicalData.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, historicalData.CreatedOn);
            }
            if (historicalData.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, historicalData.CreatedBy);
            }
            if (historicalData.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, historicalData.LastUpdatedOn);
            }
            if (historicalData.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, historicalData.LastUpdatedBy);
            }
            if (historicalData.TotalResult == null)
            {
                db.AddInParameter(command, "totalResult", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "totalResult", DbType.Int32, historicalData.TotalResult);
            }
            if (historicalData.EvaluatedResult == null)
            {
                db.AddInParameter(command, "evaluatedResult", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "evaluatedResult", DbType.Int32, historicalData.EvaluatedResult);
            }
            if (historicalData.DepartmentID == null)
            {
                db.AddInParameter(command, "departmentID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "departmentID", DbType.Int32, historicalData.DepartmentID);
            }
            // These go out under the names stdDEV and meanValue, which the mapper turns back into
            // STDDEV and MeanValue.
            db.AddInParameter(command, "stdDEV", DbType.Decimal, historicalData.STDDEV);
            db.AddInParameter(command, "meanValue", DbType.Decimal, historicalData.MeanValue);
            // The id is only an 8-byte Int64 output, never an input, so a HistoricalDataID already
            // on the entity plays no part in the insert.
            db.AddOutParameter(command, "historicalDataID", DbType.Int64, 8);
            return command;
        }

        /// <summary>
        /// Call only after the command from ConstructInsertCommand has run. It reads the output
        /// value and writes it into the entity passed in. The unboxing cast needs a 64-bit integer
        /// there; a DBNull or another type makes it throw InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, HistoricalData historicalData)
        {
            long historicalDataID = (long)db.GetParameterValue(command, "HistoricalDataID");
            historicalData.HistoricalDataID = historicalDataID;
        }

        /// <summary>
        /// Covers the insert parameters by name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Exact, case-sensitive match over the 32 names the insert command adds: 31 inputs
            // plus the output id. Anything else, e.g. "RCount" or "createdon", reaches the default
            // and throws.
            switch (dbParameter)
            {
                case "historicalDataID":
                    return "HistoricalDataID";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "clientID":
                    return "ClientID";
                case "productID":
                    return "ProductID";
                case "productSubCategory":
                    return "ProductSubCategory";
                case "gradeID":
                    return "GradeID";
                case "schemeID":
                    return "SchemeID";
                case "elementName":
                    return "ElementName";
                case "preformedHeaderID":
                    return "PreformedHeaderID";
                case "unitID":
                    return "UnitID";
                case "calculation":
                    return "Calculation";
                case "prepWeight":
                    return "PrepWeight";
                case "pilotType":
                    return "PilotType";
                case "pilotFrequency":
                    return "PilotFrequency";
                case "lastPilotDate":
                    return "LastPilotDate";
                case "isPilotFirstSample":
                    return "IsPilotFirstSample";
                case "lCL":
                    return "LCL";
                case "lCLWarning":
                    return "LCLWarning";
                case "uCL":
                    return "UCL";
                case "uCLWarning":
                    return "UCLWarning";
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
                case "totalResult":
                    return "TotalResult";
                case "evaluatedResult":
                    return "EvaluatedResult";
                case "departmentID":
                    return "DepartmentID";
                case "stdDEV":
                    return "STDDEV";
                case "meanValue":
                    return "MeanValue";
                default:
                    // The ArgumentException carries the rejected name as its parameter name; its
                    // message is the InvalidParameterName resource formatted with the current
                    // culture and no arguments.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
