/*
 * Builds the command for the InsertSuiteInclusionExclusionElement stored procedure from an entity,
 * copies the database-assigned id back onto that entity, and maps parameter names to property
 * names for error reporting. ConstructInsertCommand adds one input parameter for each stored field
 * and ends with an output parameter for the new id. SetNewID reads that output parameter, so it
 * only has a value to read after the command has run. The repository's Add creates one factory per
 * call and also hands it to its SQL error handler as the name mapper.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	#region Using Directives

	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;

	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	using Microsoft.Practices.EnterpriseLibrary.Data;

	#endregion

	// Factory to construct a insert sql command
	internal sealed class SuiteInclusionExclusionElementInsertFactory : 
		IDbToBusinessEntityNameMapper,
		IInsertFactory<SuiteInclusionExclusionElement>
	{
		#region IInsertFactory<SuiteInclusionExclusionElement> Members

		/// <summary>
		/// The entity's own SuiteInclusionExclusionElementID is not sent as an input; the id comes
		/// back through the output parameter added last.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, SuiteInclusionExclusionElement suiteInclusionExclusionElement)
		{
			// Create the command
			DbCommand command = db.GetStoredProcCommand("InsertSuiteInclusionExclusionElement");
	        
			// The scheme and job ids are added without a null check, so their values go to the
			// procedure exactly as the entity holds them.
			db.AddInParameter(command, "schemeID", DbType.Int32, suiteInclusionExclusionElement.SchemeID);
			db.AddInParameter(command, "jobID", DbType.Int32, suiteInclusionExclusionElement.JobID);

			// From here on each optional field follows one pattern: a null value uses the overload
			// that supplies no value, and any other value is passed through unchanged; for
			// example, a null SpecType adds specType with no value, while "A" adds specType = "A".
			if (suiteInclusionExclusionElement.SpecType == null)
			{
				db.AddInParameter(command, "specType", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "specType", DbType.String, suiteInclusionExclusionElement.SpecType);
			}

			if (suiteInclusionExclusionElement.ElementSymbol == null)
			{
				db.AddInParameter(command, "elementSymbol", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "elementSymbol", DbType.String, suiteInclusionExclusionElement.ElementSymbol);
			}

			if (suiteInclusionExclusionElement.DetectionLimit == null)
			{
				db.AddInParameter(command, "detectionLimit", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "detectionLimit", DbType.String, suiteInclusionExclusionElement.DetectionLimit);
			}

			if (suiteInclusionExclusionElement.ResultIncrement == null)
			{
				db.AddInParameter(command, "resultIncrement", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "resultIncrement", DbType.String, suiteInclusionExclusionElement.ResultIncrement);
			}

			if (suiteInclusionExclusionElement.SignificantFigure == null)
			{
				db.AddInParameter(command, "significantFigure", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "significantFigure", DbType.Int32, suiteInclusionExclusionElement.SignificantFigure);
			}

			if (suiteInclusionExclusionElement.UnitID == null)
			{
				db.AddInParameter(command, "unitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "unitID", DbType.Int32, suiteInclusionExclusionElement.UnitID);
			}

			if (suiteInclusionExclusionElement.ReportedName == null)
			{
				db.AddInParameter(command, "reportedName", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "reportedName", DbType.String, suiteInclusionExclusionElement.ReportedName);
			}
			// Reported is the one field in this run added without a null check, between
			// reportedName and flags.
			db.AddInParameter(command, "reported", DbType.Boolean, suiteInclusionExclusionElement.Reported);

			if (suiteInclusionExclusionElement.Flags == null)
			{
				db.AddInParameter(command, "flags", DbType.Int64);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int64, suiteInclusionExclusionElement.Flags);
			}

			// The audit fields follow the same null pattern, so a caller that leaves CreatedOn or
			// ModifiedBy unset sends them through the no-value overload.
			if(suiteInclusionExclusionElement.CreatedOn == null)
			{
			 db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, suiteInclusionExclusionElement.CreatedOn);
			}

			if(suiteInclusionExclusionElement.CreatedBy == null)
			{
			 db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, suiteInclusionExclusionElement.CreatedBy);
			}

			if(suiteInclusionExclusionElement.ModifiedOn == null)
			{
			 db.AddInParameter(command, "modifiedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "modifiedOn", DbType.DateTime, suiteInclusionExclusionElement.ModifiedOn);
			}

			if(suiteInclusionExclusionElement.ModifiedBy == null)
			{
			 db.AddInParameter(command, "modifiedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "modifiedBy", DbType.String, suiteInclusionExclusionElement.ModifiedBy);
			}
			
			// The four display-format strings are added directly whatever their value, unlike the
			// null-checked strings around them.
			db.AddInParameter(command, "displayFormat", DbType.String, suiteInclusionExclusionElement.DisplayFormat);
			db.AddInParameter(command, "reportedDisplayFormat", DbType.String, suiteInclusionExclusionElement.ReportedDisplayFormat);
			db.AddInParameter(command, "minDLDisplay", DbType.String, suiteInclusionExclusionElement.MinDLDisplay);
			db.AddInParameter(command, "maxDLDisplay", DbType.String, suiteInclusionExclusionElement.MaxDLDisplay);
			
			// The remaining optional fields, from the reported unit to the report order, return to
			// the null-check pattern.
			if (suiteInclusionExclusionElement.ReportedUnitID == null)
			{
				db.AddInParameter(command, "reportedUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "reportedUnitID", DbType.Int32, suiteInclusionExclusionElement.ReportedUnitID);
			}

			if (suiteInclusionExclusionElement.MinDL == null)
			{
				db.AddInParameter(command, "minDL", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "minDL", DbType.String, suiteInclusionExclusionElement.MinDL);
			}

			if (suiteInclusionExclusionElement.MaxDL == null)
			{
				db.AddInParameter(command, "maxDL", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "maxDL", DbType.String, suiteInclusionExclusionElement.MaxDL);
			}

			if (suiteInclusionExclusionElement.PrintWorkSheet == null)
			{
				db.AddInParameter(command, "printWorkSheet", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(command, "printWorkSheet", DbType.Boolean, suiteInclusionExclusionElement.PrintWorkSheet);
			}

			if (suiteInclusionExclusionElement.ReportOrder == null)
			{
				db.AddInParameter(command, "reportOrder", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "reportOrder", DbType.Int32, suiteInclusionExclusionElement.ReportOrder);
			}

			// This output parameter is how the procedure hands back the id it assigns; it is the
			// last parameter added.
			db.AddOutParameter(command, "suiteInclusionExclusionElementID", DbType.Int32, suiteInclusionExclusionElement.SuiteInclusionExclusionElementID);

			// Return the command
			return command;
		}

		/// <summary>
		/// Call this only after the command built above has executed; it reads the output value and
		/// writes it onto the same entity, so after a successful insert the entity carries its new
		/// id.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, SuiteInclusionExclusionElement suiteInclusionExclusionElement)
		{
			// The direct cast requires the returned value to be a boxed int; a DBNull or any other
			// type throws InvalidCastException.
			int newObjectID = (int)db.GetParameterValue(command, "SuiteInclusionExclusionElementID");
			suiteInclusionExclusionElement.SuiteInclusionExclusionElementID = newObjectID;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Has a case for every parameter name that ConstructInsertCommand adds, 25 in all
		/// including the output id, each mapped to the property of the same name with an upper-case
		/// first letter.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "suiteInclusionExclusionElementID":
					return "SuiteInclusionExclusionElementID";
				case "schemeID":
					return "SchemeID";
				case "jobID":
					return "JobID";
				case "specType":
					return "SpecType";
				case "elementSymbol":
					return "ElementSymbol";
				case "detectionLimit":
					return "DetectionLimit";
				case "resultIncrement":
					return "ResultIncrement";
				case "significantFigure":
					return "SignificantFigure";
				case "unitID":
					return "UnitID";
				case "reportedName":
					return "ReportedName";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "modifiedOn":
					return "ModifiedOn";
				case "modifiedBy":
					return "ModifiedBy";
				case "reportedUnitID":
					return "ReportedUnitID";
				case "minDL":
					return "MinDL";
				case "maxDL":
					return "MaxDL";
				case "printWorkSheet":
					return "PrintWorkSheet";
				case "reportOrder":
					return "ReportOrder";
				case "reported":
					return "Reported";
				case "displayFormat":
					return "DisplayFormat";
				case "reportedDisplayFormat":
					return "ReportedDisplayFormat";
				case "minDLDisplay":
					return "MinDLDisplay";
				case "maxDLDisplay":
					return "MaxDLDisplay";
				default:
					// Any other name throws ArgumentException carrying the rejected name, so a
					// validation error that names an unknown parameter surfaces as this exception.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, 
																GenericResources.InvalidParameterName, 
																new object[] { }), 
													dbParameter);
			}
		}

		#endregion
	}
}
