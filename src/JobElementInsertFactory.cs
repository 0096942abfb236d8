/*
 * Prepares the InsertJobElement stored-procedure command from a JobElement and afterwards copies
 * the new key back onto that entity. ConstructInsertCommand is called first and returns the
 * command unexecuted. Once the caller has executed it, that same command goes to SetNewID, which
 * reads the jobElementID output parameter into the entity. Most properties are sent with a value
 * only when they are non-null; otherwise the parameter is declared with just its type.
 * MapDbParameterToBusinessEntityProperty translates a procedure parameter name back to the
 * property it was filled from, throwing for any name not listed.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of IInsertFactory for the JobElement domain object.
	/// </summary>
	internal sealed class JobElementInsertFactory :
		 IDbToBusinessEntityNameMapper,
		 IInsertFactory<JobElement>
	{
		#region Methods

		/// <summary>
		/// Constructs a DBCommand object appropriate for the design for inserting an instance
		/// of a JobElement domain object into the database.
		/// </summary>
		/// <param name="jobElement">The instance of the JobElement domain object
		/// to insert into the database.</param>
		/// <returns>Instance of the command object appropriate for the design.</returns>
		public DbCommand ConstructInsertCommand(
			Database db, JobElement jobElement)
		{
			// Every parameter is added by name, so each name used below has to be one the stored
			// procedure declares.
			DbCommand cmd = db.GetStoredProcCommand("InsertJobElement");

			// A null property takes the overload without a value, which declares the parameter and
			// its type but passes nothing from the entity. A non-null property takes the overload
			// with a value. For example, AllowNegatives set to true sends true, while null sends
			// no entity value.
			if (jobElement.AllowNegatives == null)
			{
				db.AddInParameter(cmd, "allowNegatives", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "allowNegatives", DbType.Boolean, 
					jobElement.AllowNegatives);
			}
			if (jobElement.AnalysisCode == null)
			{
				db.AddInParameter(cmd, "analysisCode", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "analysisCode", DbType.String, 
					jobElement.AnalysisCode);
			}
			if (jobElement.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, 
					jobElement.CreatedBy);
			}
			if (jobElement.CreatedOn == null)
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, 
					jobElement.CreatedOn);
			}
			if (jobElement.DetectionLimit == null)
			{
				db.AddInParameter(cmd, "detectionLimit", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "detectionLimit", DbType.String, 
					jobElement.DetectionLimit);
			}
			if (jobElement.DigestCode == null)
			{
				db.AddInParameter(cmd, "digestCode", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "digestCode", DbType.String, 
					jobElement.DigestCode);
			}
			// elementID is added without a null test. The same is true of jobID, locationID,
			// reported and unitID, which always pass the entity's value through the four-argument
			// overload.
			db.AddInParameter(cmd, "elementID", DbType.Int32, jobElement.ElementID);
			if (jobElement.ElementName == null)
			{
				db.AddInParameter(cmd, "elementName", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "elementName", DbType.String, 
					jobElement.ElementName);
			}
			if (jobElement.ElementSymbol == null)
			{
				db.AddInParameter(cmd, "elementSymbol", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "elementSymbol", DbType.String, 
					jobElement.ElementSymbol);
			}
			if (jobElement.EquationID == null)
			{
				db.AddInParameter(cmd, "equationID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "equationID", DbType.Int32, 
					jobElement.EquationID);
			}
			if (jobElement.Flags == null)
			{
				db.AddInParameter(cmd, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", DbType.Int32, jobElement.Flags);
			}
			// Declared as an output parameter so the procedure can hand back the new row's key,
			// which SetNewID reads from this command after execution.
			db.AddOutParameter(cmd, "jobElementID", DbType.Int32, jobElement.JobElementID);
			db.AddInParameter(cmd, "jobID", DbType.Int64, jobElement.JobID);
			if (jobElement.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, 
					jobElement.LastUpdatedBy);
			}
			if (jobElement.LastUpdatedOn == null)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, 
					jobElement.LastUpdatedOn);
			}
			db.AddInParameter(cmd, "locationID", DbType.Int32, jobElement.LocationID);
			if (jobElement.PrintWorkSheet == null)
			{
				db.AddInParameter(cmd, "printWorkSheet", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "printWorkSheet", DbType.Boolean, 
					jobElement.PrintWorkSheet);
			}
			// Reported is passed directly with no null branch, unlike PrintWorkSheet and
			// IsSignedOff.
			db.AddInParameter(cmd, "reported", DbType.Boolean, jobElement.Reported);
			if (jobElement.ReportedName == null)
			{
				db.AddInParameter(cmd, "reportedName", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "reportedName", DbType.String, 
					jobElement.ReportedName);
			}
			if (jobElement.ReportOrder == null)
			{
				db.AddInParameter(cmd, "reportOrder", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "reportOrder", DbType.Int32, 
					jobElement.ReportOrder);
			}
			if (jobElement.ResultIncrement == null)
			{
				db.AddInParameter(cmd, "resultIncrement", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "resultIncrement", DbType.String, 
					jobElement.ResultIncrement);
			}
			if (jobElement.SignificantFigure == null)
			{
				db.AddInParameter(cmd, "significantFigure", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "significantFigure", DbType.Int32, 
					jobElement.SignificantFigure);
			}
			db.AddInParameter(cmd, "unitID", DbType.Int32, jobElement.UnitID);
			if (jobElement.WeightColumn == null)
			{
				db.AddInParameter(cmd, "weightColumn", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "weightColumn", DbType.String, 
					jobElement.WeightColumn);
			}
			if (jobElement.IsSignedOff == null)
			{
				db.AddInParameter(cmd, "isSignedOff", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "isSignedOff", DbType.Boolean, 
					jobElement.IsSignedOff);
			}
			if (jobElement.SignedOn == null)
			{
				db.AddInParameter(cmd, "signedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "signedOn", DbType.DateTime, 
					jobElement.SignedOn);
			}
			if (jobElement.SignedBy == null)
			{
				db.AddInParameter(cmd, "signedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "signedBy", DbType.String, jobElement.SignedBy);
			}
			if (jobElement.CatchWeight == null)
			{
				// CatchWeight is declared as DbType.Currency, a decimal-valued type, which matches
				// the GetDecimal read used when rows come back.
				db.AddInParameter(cmd, "catchWeight", DbType.Currency);
			}
			else
			{
				db.AddInParameter(cmd, "catchWeight", DbType.Currency, 
					jobElement.CatchWeight);
			}
			if (jobElement.DisplayOrder == null)
			{
				db.AddInParameter(cmd, "displayOrder", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "displayOrder", DbType.Int32, 
					jobElement.DisplayOrder);
			}
			if (jobElement.Equation == null)
			{
				db.AddInParameter(cmd, "equation", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "equation", DbType.String, jobElement.Equation);
			}
			if (jobElement.MinDL == null)
			{
				db.AddInParameter(cmd, "minDL", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "minDL", DbType.String, jobElement.MinDL);
			}
			if (jobElement.MaxDL == null)
			{
				db.AddInParameter(cmd, "maxDL", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "maxDL", DbType.String, jobElement.MaxDL);
			}
			if (jobElement.SchemeID == null)
			{
				db.AddInParameter(cmd, "schemeID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "schemeID", DbType.Int32, jobElement.SchemeID);
			}
			if (jobElement.SuiteReplicateCount == null)
			{
				// Int16 here matches the GetInt16 read of SuiteReplicateCount in the reader
				// factories.
				db.AddInParameter(cmd, "suiteReplicateCount", DbType.Int16);
			}
			else
			{
				db.AddInParameter(cmd, "suiteReplicateCount", DbType.Int16, 
					jobElement.SuiteReplicateCount);
			}
			// Nothing has been executed yet. The caller runs this command and then passes it to
			// SetNewID.
			return cmd;
		}

		/// <summary>
		/// Creates and sets the new ID field value of an instance of the JobElement
		/// domain object that was just inserted into the database.
		/// </summary>
		/// <param name="command">The command object that was used to internally execute
		/// a command on the database to insert the specified JobElement domain object.</param>
		/// <param name="jobElement">The actual instance that was inserted into the database.
		/// This instance will get the new ID value assigned.</param>
		public void SetNewID(Database db, DbCommand command, 
			JobElement jobElement)
		{
			// The unboxing cast succeeds only if the output value is a boxed Int32. Any other
			// value, including a database null, makes the cast throw InvalidCastException.
			Int32 jobElementID = (Int32) db.GetParameterValue(command, "jobElementID");

			// This replaces whatever JobElementID the entity held before the insert.
			jobElement.JobElementID = jobElementID;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(
			string dbParameter)
		{
			// Maps camel-case parameter names to PascalCase property names, for example "signedOn"
			// becomes "SignedOn". The string switch compares case-sensitively, so "SignedOn"
			// passed in would not match.
			switch (dbParameter)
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
				case "elementID":
					return "ElementID";
				case "elementName":
					return "ElementName";
				case "elementSymbol":
					return "ElementSymbol";
				case "equationID":
					return "EquationID";
				case "flags":
					return "Flags";
				case "jobID":
					return "JobID";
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
				case "reportedName":
					return "ReportedName";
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
				case "isSignedOff":
					return "IsSignedOff";
				case "signedOn":
					return "SignedOn";
				case "signedBy":
					return "SignedBy";
				case "catchWeight":
					return "CatchWeight";
				case "displayOrder":
					return "DisplayOrder";
				case "equation":
					return "Equation";
				case "minDL":
					return "MinDL";
				case "maxDL":
					// jobElementID has no entry here, so it falls through to the exception.
					return "MaxDL";
				case "schemeID":
					return "SchemeID";
				case "suiteReplicateCount":
					return "SuiteReplicateCount";
				// Any name outside the list, including a listed name in a different case, throws
				// ArgumentException carrying that name.
				default:
					throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
}
