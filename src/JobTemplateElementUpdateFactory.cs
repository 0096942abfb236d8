/*
 * Builds the UpdateJobTemplateElement stored-procedure command from a JobTemplateElement and maps
 * the procedure's parameter names back to entity property names. ConstructUpdateCommand adds 23
 * input parameters. Most are null-checked, so an unset property goes in as a parameter with no
 * value, while five are added directly. MapDbParameterToBusinessEntityProperty has a case for each
 * of those 23 names, which lets the repository's error handler report a validation error against
 * the right property.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region JobTemplateElementUpdateFactory class

	/// <summary>
	/// Defines the <see cref="JobTemplateElementUpdateFactory"/> type.
	/// </summary>
	internal class JobTemplateElementUpdateFactory : IUpdateFactory<JobTemplateElement>
	{
		#region ConstructUpdateCommand method

		public System.Data.Common.DbCommand ConstructUpdateCommand( Database db, JobTemplateElement jobTemplateElement )
		{
			// Parameters are added in alphabetical order of name, and each name has to match the
			// procedure's own parameter name.
			var dbCommand = db.GetStoredProcCommand( "UpdateJobTemplateElement" );
		
			// In this null-checked pattern, the three-argument AddInParameter overload adds the
			// parameter without a value, and the four-argument overload passes the property's
			// value.
			if ( jobTemplateElement.AllowNegatives == null )
			{
				db.AddInParameter( dbCommand, "allowNegatives", DbType.Boolean );
			}
			else
			{
				db.AddInParameter( dbCommand, "allowNegatives", DbType.Boolean, jobTemplateElement.AllowNegatives );
			}
			
			if ( jobTemplateElement.AnalysisCode == null )
			{
				db.AddInParameter( dbCommand, "analysisCode", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "analysisCode", DbType.String, jobTemplateElement.AnalysisCode );
			}
			
			if ( jobTemplateElement.CreatedBy == null )
			{
				db.AddInParameter( dbCommand, "createdBy", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "createdBy", DbType.String, jobTemplateElement.CreatedBy );
			}
			
			if ( jobTemplateElement.CreatedOn == null )
			{
				db.AddInParameter( dbCommand, "createdOn", DbType.DateTime );
			}
			else
			{
				db.AddInParameter( dbCommand, "createdOn", DbType.DateTime, jobTemplateElement.CreatedOn );
			}
			
			// DetectionLimit is sent as DbType.String, as ResultIncrement is further down, not as
			// a numeric type.
			if ( jobTemplateElement.DetectionLimit == null )
			{
				db.AddInParameter( dbCommand, "detectionLimit", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "detectionLimit", DbType.String, jobTemplateElement.DetectionLimit );
			}
			
			if ( jobTemplateElement.DigestCode == null )
			{
				db.AddInParameter( dbCommand, "digestCode", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "digestCode", DbType.String, jobTemplateElement.DigestCode );
			}
			
			if ( jobTemplateElement.ElementName == null )
			{
				db.AddInParameter( dbCommand, "elementName", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "elementName", DbType.String, jobTemplateElement.ElementName );
			}
			
			if ( jobTemplateElement.ElementSymbol == null )
			{
				db.AddInParameter( dbCommand, "elementSymbol", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "elementSymbol", DbType.String, jobTemplateElement.ElementSymbol );
			}
			
			if ( jobTemplateElement.Equation == null )
			{
				db.AddInParameter( dbCommand, "equation", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "equation", DbType.String, jobTemplateElement.Equation );
			}
			
			if ( jobTemplateElement.EquationID == null )
			{
				db.AddInParameter( dbCommand, "equationID", DbType.Int32 );
			}
			else
			{
				db.AddInParameter( dbCommand, "equationID", DbType.Int32, jobTemplateElement.EquationID );
			}
			
			if ( jobTemplateElement.Flags == null )
			{
				db.AddInParameter( dbCommand, "flags", DbType.Int32 );
			}
			else
			{
				db.AddInParameter( dbCommand, "flags", DbType.Int32, jobTemplateElement.Flags );
			}
			
			// The key, like jobTemplateID, locationID, reported and unitID, is added without a
			// null check, so its value is passed as it stands.
			db.AddInParameter( dbCommand, "jobTemplateElementID", DbType.Int32, jobTemplateElement.JobTemplateElementID );
			
			db.AddInParameter( dbCommand, "jobTemplateID", DbType.Int32, jobTemplateElement.JobTemplateID );
			
			if ( jobTemplateElement.LastUpdatedBy == null )
			{
				db.AddInParameter( dbCommand, "lastUpdatedBy", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "lastUpdatedBy", DbType.String, jobTemplateElement.LastUpdatedBy );
			}
			
			if ( jobTemplateElement.LastUpdatedOn == null )
			{
				db.AddInParameter( dbCommand, "lastUpdatedOn", DbType.DateTime );
			}
			else
			{
				db.AddInParameter( dbCommand, "lastUpdatedOn", DbType.DateTime, jobTemplateElement.LastUpdatedOn );
			}
			
			db.AddInParameter( dbCommand, "locationID", DbType.Int32, jobTemplateElement.LocationID );
			
			if ( jobTemplateElement.PrintWorkSheet == null )
			{
				db.AddInParameter( dbCommand, "printWorkSheet", DbType.Boolean );
			}
			else
			{
				db.AddInParameter( dbCommand, "printWorkSheet", DbType.Boolean, jobTemplateElement.PrintWorkSheet );
			}
			
			// reported goes straight from the entity as a Boolean, unlike allowNegatives and
			// printWorkSheet, which are null-checked.
			db.AddInParameter( dbCommand, "reported", DbType.Boolean, jobTemplateElement.Reported );
			
			if ( jobTemplateElement.ReportOrder == null )
			{
				db.AddInParameter( dbCommand, "reportOrder", DbType.Int32 );
			}
			else
			{
				db.AddInParameter( dbCommand, "reportOrder", DbType.Int32, jobTemplateElement.ReportOrder );
			}
			
			if ( jobTemplateElement.ResultIncrement == null )
			{
				db.AddInParameter( dbCommand, "resultIncrement", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "resultIncrement", DbType.String, jobTemplateElement.ResultIncrement );
			}
			
			if ( jobTemplateElement.SignificantFigure == null )
			{
				db.AddInParameter( dbCommand, "significantFigure", DbType.Int32 );
			}
			else
			{
				db.AddInParameter( dbCommand, "significantFigure", DbType.Int32, jobTemplateElement.SignificantFigure );
			}
			
			db.AddInParameter( dbCommand, "unitID", DbType.Int32, jobTemplateElement.UnitID );
			
			if ( jobTemplateElement.WeightColumn == null )
			{
				db.AddInParameter( dbCommand, "weightColumn", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "weightColumn", DbType.String, jobTemplateElement.WeightColumn );
			}
			
			// The command is returned without being executed; running it is up to the caller.
			return dbCommand;
		}
		#endregion

		#region MapDbParameterToBusinessEntityProperty method

		/// <summary>
		/// Turns a parameter name taken from a procedure error message into the entity's property
		/// name; each case upper-cases the first letter, so "reportOrder" becomes "ReportOrder".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			switch ( dbParameter )
			{
				case "allowNegatives":
					return "AllowNegatives";
				
				case "analysisCode":
					return "AnalysisCode";
				
				case "createdBy":
					return "CreatedBy";
				
				case "createdOn":
					return "CreatedOn";
				
				case "detectionLimit":
					return "DetectionLimit";
				
				case "digestCode":
					return "DigestCode";
				
				case "elementName":
					return "ElementName";
				
				case "elementSymbol":
					return "ElementSymbol";
				
				case "equation":
					return "Equation";
				
				case "equationID":
					return "EquationID";
				
				case "flags":
					return "Flags";
				
				case "jobTemplateElementID":
					return "JobTemplateElementID";
				
				case "jobTemplateID":
					return "JobTemplateID";
				
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				
				case "locationID":
					return "LocationID";
				
				case "printWorkSheet":
					return "PrintWorkSheet";
				
				case "reported":
					return "Reported";
				
				case "reportOrder":
					return "ReportOrder";
				
				case "resultIncrement":
					return "ResultIncrement";
				
				case "significantFigure":
					return "SignificantFigure";
				
				case "unitID":
					return "UnitID";
				
				case "weightColumn":
					return "WeightColumn";
				
                // Any name outside the 23 parameters throws ArgumentException with the name as
                // ParamName, so a parameter added above also needs a case here.
                default:
					throw new ArgumentException(
						String.Format( 
							CultureInfo.CurrentCulture, 
							GenericResources.InvalidParameterName ), 
						dbParameter );
			}
		}
		#endregion
	}
	#endregion
}
