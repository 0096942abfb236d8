using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that constructs the DbCommand object required to search Calibrations in the database. 
	/// </summary>
	internal sealed class GetCalibrationSearchSelectionFactory : ISelectionFactory<GetCalibrationSearchIdentity>
	{
		/// <summary>
		/// Constructs a DbCommand object that can be used to search Calibrations in the database.
		/// </summary>
		/// <param name="db">Database object that knows how to create a DbCommand object </param>
		/// <param name="domainObject">Object holding the search criteria for the Calibrations that are to be selected</param>
		/// <returns>DbCommand that can be used for selecting the relevant Calibrations from the database</returns>
        public DbCommand ConstructSelectCommand(Database db, GetCalibrationSearchIdentity domainObject)
        {
			// Each property is bound to a stored-procedure parameter by name, so these names have
			// to match the procedure's declared parameters rather than the order in which they are
			// added.
			DbCommand cmd = db.GetStoredProcCommand("GetCalibrationSearch");
			db.AddInParameter(cmd, "calibrationID", System.Data.DbType.Int32,domainObject.CalibrationID);
			db.AddInParameter(cmd, "instrumentID", System.Data.DbType.Int32,domainObject.InstrumentID);
			// The start and end dates are sent as strings, not DateTime, so whatever format the
			// caller passes reaches the procedure unchanged.
			db.AddInParameter(cmd, "calibrationStartDate", System.Data.DbType.String,domainObject.CalibrationStartDate);
			db.AddInParameter(cmd, "calibrationEndDate", System.Data.DbType.String,domainObject.CalibrationEndDate);
			// Paging and sorting are handed to the procedure together with the filters, so the
			// rows come back as one page that is already sorted.
			db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32,domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32,domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", System.Data.DbType.String,domainObject.SortBy);
			return cmd;
        }

        /// <summary>
        /// Maps from database parameters to Calibration business entity properties.
        /// </summary>
        /// <param name="dbParameter">The database parameter name to find the associated Calibration business entity property name for.</param>
        /// <returns>The Calibration business entity property name that is mapped from the database parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Turns a parameter name reported in a database validation error into an entity
            // property name; the names are case-sensitive, which is why "Flags" and "flags" each
            // have their own case.
            switch (dbParameter)
	        {
				case "active" : 
					return "Active";
				case "elementID" : 
					return "CalibrationID";
				case "Flags" : 
					return "Flags";
				case "FlagsOperator" : 
					return "FlagsOperator";
				case "elementName" : 
					return "CalibrationName";
				case "elementSymbol" : 
					return "CalibrationSymbol";
				case "analysisCode" : 
					return "AnalysisCode";
				case "digestCode" : 
					return "DigestCode";
				case "locationID" : 
					return "LocationID";
				case "detectionLimit" : 
					return "DetectionLimit";
				case "lastUpdatedBy" : 
					return "LastUpdatedBy";
				case "lastUpdatedOn" : 
					return "LastUpdatedOn";
				case "createdBy" : 
					return "CreatedBy";
				case "createdOn" : 
					return "CreatedOn";
				case "allowNegatives" : 
					return "AllowNegatives";
				case "equationID" : 
					return "EquationID";
				case "flags" : 
					return "Flags";
				case "printWorkSheet" : 
					return "PrintWorkSheet";
				case "reported" : 
					return "Reported";
				case "resultIncrement" : 
					return "ResultIncrement";
				case "reportedName" : 
					return "ReportedName";
				case "reportOrder" : 
					return "ReportOrder";
				case "significantFigure" : 
					return "SignificantFigure";
				case "unitID" : 
					return "UnitID";
				case "weightColumn" : 
					return "WeightColumn";
			default:
				// Any name not listed here raises ArgumentException, so a validation error about
				// an unmapped parameter surfaces as ArgumentException rather than a validation
				// exception.
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
	        }   
        }
    }
}
