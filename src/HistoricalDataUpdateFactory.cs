/*
 * Builds the stored-procedure command that writes a changed HistoricalData row back to the
 * database, and maps the procedure's parameter names back to HistoricalData property names.
 * ConstructUpdateCommand adds one input parameter per property, in a fixed order, using camel-case
 * names that the procedure must declare. MapDbParameterToBusinessEntityProperty is the reverse
 * lookup used when the procedure reports a validation error against one of those names, so the two
 * methods must list the same names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{   
    internal class HistoricalDataUpdateFactory: IDbToBusinessEntityNameMapper, IUpdateFactory<HistoricalData>
    {
        public HistoricalDataUpdateFactory() {}
        /// <summary>
        /// The command is returned without being executed.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, HistoricalData historicalData)
        {
            // No parameters are discovered from the procedure. Each one below is declared by hand
            // with its own DbType, which has to agree with the procedure's declaration.
            DbCommand storedProcCommand = db.GetStoredProcCommand("UpdateHistoricalData");
	        // Parameters passed without a null check, like this ID and divisionID, locationID,
	        // clientID and productID, are always sent with the property's current value.
	        db.AddInParameter(storedProcCommand, "historicalDataID", DbType.Int64,historicalData.HistoricalDataID);
			db.AddInParameter(storedProcCommand, "divisionID", DbType.Int16,historicalData.DivisionID);
			db.AddInParameter(storedProcCommand, "locationID", DbType.Int32,historicalData.LocationID);
			db.AddInParameter(storedProcCommand, "clientID", DbType.Int32,historicalData.ClientID);
			db.AddInParameter(storedProcCommand, "productID", DbType.Int32,historicalData.ProductID);
		    // For a nullable property, the null case uses the overload without a value, so the
		    // parameter is declared with its type but given no value; the else branch sends the
		    // actual value. The same pattern repeats for every guarded parameter below.
		    if( historicalData.ProductSubCategory== null)     
		    {
		        db.AddInParameter(storedProcCommand, "productSubCategory", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "productSubCategory", DbType.String,historicalData.ProductSubCategory);
		    }
			db.AddInParameter(storedProcCommand, "gradeID", DbType.Int32,historicalData.GradeID);
			db.AddInParameter(storedProcCommand, "schemeID", DbType.Int32,historicalData.SchemeID);
		    if( historicalData.ElementName== null)     
		    {
		        db.AddInParameter(storedProcCommand, "elementName", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "elementName", DbType.String,historicalData.ElementName);
		    }
		    // preformedHeaderID and unitID use the same Int32 null branch; a nullable value type
		    // compares equal to null when it has no value.
		    if (historicalData.PreformedHeaderID == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "preformedHeaderID", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "preformedHeaderID", DbType.Int32,historicalData.PreformedHeaderID);
		    }
		    if (historicalData.UnitID == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "unitID", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "unitID", DbType.Int32,historicalData.UnitID);
		    }
		    if( historicalData.Calculation== null)     
		    {
		        db.AddInParameter(storedProcCommand, "calculation", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "calculation", DbType.String,historicalData.Calculation);
		    }
		    if( historicalData.PrepWeight== null)     
		    {
		        db.AddInParameter(storedProcCommand, "prepWeight", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "prepWeight", DbType.String,historicalData.PrepWeight);
		    }
		    if( historicalData.PilotType== null)     
		    {
		        db.AddInParameter(storedProcCommand, "pilotType", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "pilotType", DbType.String,historicalData.PilotType);
		    }
		    if( historicalData.PilotFrequency== null)     
		    {
		        db.AddInParameter(storedProcCommand, "pilotFrequency", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "pilotFrequency", DbType.String,historicalData.PilotFrequency);
		    }
		    // lastPilotDate is declared as DateTime, and when the entity has no date the parameter
		    // is added without a value.
		    if (historicalData.LastPilotDate == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "lastPilotDate", DbType.DateTime);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "lastPilotDate", DbType.DateTime,historicalData.LastPilotDate);
		    }
			// isPilotFirstSample is sent as Boolean without a null check, as active is further
			// down.
			db.AddInParameter(storedProcCommand, "isPilotFirstSample", DbType.Boolean,historicalData.IsPilotFirstSample);
		    // The four control-limit values lCL, lCLWarning, uCL and uCLWarning are each sent as
		    // Decimal. Any of them may be left without a value independently of the others.
		    if (historicalData.LCL == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "lCL", DbType.Decimal);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "lCL", DbType.Decimal,historicalData.LCL);
		    }
		    if (historicalData.LCLWarning == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "lCLWarning", DbType.Decimal);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "lCLWarning", DbType.Decimal,historicalData.LCLWarning);
		    }
		    if (historicalData.UCL == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "uCL", DbType.Decimal);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "uCL", DbType.Decimal,historicalData.UCL);
		    }
		    if (historicalData.UCLWarning == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "uCLWarning", DbType.Decimal);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "uCLWarning", DbType.Decimal,historicalData.UCLWarning);
		    }
			db.AddInParameter(storedProcCommand, "active", DbType.Boolean,historicalData.Active);
		    if (historicalData.Flags == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "flags", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "flags", DbType.Int32,historicalData.Flags);
		    }
		    // The audit fields createdOn, createdBy, lastUpdatedOn and lastUpdatedBy are sent like
		    // any other column. This factory does not stamp them, so the procedure receives
		    // whatever the entity holds.
		    if (historicalData.CreatedOn == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "createdOn", DbType.DateTime);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "createdOn", DbType.DateTime,historicalData.CreatedOn);
		    }
		    if( historicalData.CreatedBy== null)     
		    {
		        db.AddInParameter(storedProcCommand, "createdBy", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "createdBy", DbType.String,historicalData.CreatedBy);
		    }
		    if (historicalData.LastUpdatedOn == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "lastUpdatedOn", DbType.DateTime);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "lastUpdatedOn", DbType.DateTime,historicalData.LastUpdatedOn);
		    }
		    if( historicalData.LastUpdatedBy== null)     
		    {
		        db.AddInParameter(storedProcCommand, "lastUpdatedBy", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "lastUpdatedBy", DbType.String,historicalData.LastUpdatedBy);
		    }
		    // totalResult, evaluatedResult and departmentID follow the same null pattern as Int32
		    // parameters.
		    if (historicalData.TotalResult == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "totalResult", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "totalResult", DbType.Int32,historicalData.TotalResult);
		    }
		    if (historicalData.EvaluatedResult == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "evaluatedResult", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "evaluatedResult", DbType.Int32,historicalData.EvaluatedResult);
		    }
		    if (historicalData.DepartmentID == null) 	  
		    {
		        db.AddInParameter(storedProcCommand, "departmentID", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(storedProcCommand, "departmentID", DbType.Int32,historicalData.DepartmentID);
		    }
			// stdDEV and meanValue have no null branch, so AddInParameter receives the value the
			// entity holds, null or not.
			db.AddInParameter(storedProcCommand, "stdDEV", DbType.Decimal,historicalData.STDDEV);
			db.AddInParameter(storedProcCommand, "meanValue", DbType.Decimal,historicalData.MeanValue);
	        return storedProcCommand;   
        }

        /// <summary>
        /// Reverse lookup from a stored-procedure parameter name to the HistoricalData property
        /// name, so a validation error raised by the procedure can name the property. The switch is
        /// case-sensitive: "uCLWarning" gives "UCLWarning", but "UCLWARNING" falls to the default.
        /// For example, a procedure error "prepWeight:..." is reported against "PrepWeight".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "historicalDataID" : return "HistoricalDataID";
                case "divisionID" : return "DivisionID";
                case "locationID" : return "LocationID";
                case "clientID" : return "ClientID";
                case "productID" : return "ProductID";
                case "productSubCategory" : return "ProductSubCategory";
                case "gradeID" : return "GradeID";
                case "schemeID" : return "SchemeID";
                case "elementName" : return "ElementName";
                case "preformedHeaderID" : return "PreformedHeaderID";
                case "unitID" : return "UnitID";
                case "calculation" : return "Calculation";
                case "prepWeight" : return "PrepWeight";
                case "pilotType" : return "PilotType";
                case "pilotFrequency" : return "PilotFrequency";
                case "lastPilotDate" : return "LastPilotDate";
                case "isPilotFirstSample" : return "IsPilotFirstSample";
                case "lCL" : return "LCL";
                case "lCLWarning" : return "LCLWarning";
                case "uCL" : return "UCL";
                case "uCLWarning" : return "UCLWarning";
                case "active" : return "Active";
                case "flags" : return "Flags";
                case "createdOn" : return "CreatedOn";
                case "createdBy" : return "CreatedBy";
                case "lastUpdatedOn" : return "LastUpdatedOn";
                case "lastUpdatedBy" : return "LastUpdatedBy";
                case "totalResult" : return "TotalResult";
                case "evaluatedResult" : return "EvaluatedResult";
                case "departmentID" : return "DepartmentID";
                case "stdDEV" : return "STDDEV";
                case "meanValue" : return "MeanValue";
                // Any name not listed throws ArgumentException, with its message taken from the
                // InvalidParameterName resource and the unmatched string as the parameter name. A
                // parameter added to ConstructUpdateCommand without a case here would end in this
                // exception instead of a validation error.
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
