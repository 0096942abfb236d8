using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Provides the ability to handle insert AccreditationReportingRule according to the type of DAO factory is beeing used.
	/// </summary>
	/// <remarks>  
	/// Repository Pattern: Insert Factory. Used to encapsulate building the DbCommand to be used for inserting in the underlying database 
	/// depending on the DAO factory being used. It also provides a map function to map a database parameter to the 
	/// equivalent business entity property and assigns the generated new primary key. 
	/// DO NOT MODIFY - CHANGES TO THIS CODE MAYBE OVERRIDDEN BY A CODE GENERATION PROCESS.
	///</remarks>
	internal sealed class AccreditationReportingRuleInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<AccreditationReportingRule>
	{
        #region -- Public Methods --
		/// <summary>
		/// Create a DbCommand object that will be used to insert a new row in the underlying database 
        /// for the current database type.
		/// </summary>
		/// <param name="db">The target database for the DbCommand to be created.</param>
		/// <param name="accreditationReportingRule">The AccreditationReportingRule to insert.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Responsibility for disposing object is passed back to caller")]
		public DbCommand ConstructInsertCommand(Database db, AccreditationReportingRule accreditationReportingRule)
        {
			// Every nullable field sends an explicit parameter; the value-less overload leaves the
			// value null, which the procedure sees as NULL.
			DbCommand command = db.GetStoredProcCommand("InsertAccreditationReportingRule");
			// Reference-type fields are tested against null and value types through HasValue; both
			// branches add the same parameter name so the signature is always complete.
			if (accreditationReportingRule.RuleName == null)
			{
				db.AddInParameter(command, "ruleName", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "ruleName", DbType.String, accreditationReportingRule.RuleName);
			}
			if (!accreditationReportingRule.AccreditationBodyID.HasValue)
			{
				db.AddInParameter(command, "accreditationBodyID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "accreditationBodyID", DbType.Int32, accreditationReportingRule.AccreditationBodyID);
			}
			if (!accreditationReportingRule.MinReportThreshold.HasValue)
			{
				db.AddInParameter(command, "minReportThreshold", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(command, "minReportThreshold", DbType.Decimal, accreditationReportingRule.MinReportThreshold);
			}
			// DivisionID is sent as Int16 and must fit the smallint column.
			if (!accreditationReportingRule.DivisionID.HasValue)
			{
				db.AddInParameter(command, "divisionID", DbType.Int16);
			}
			else
			{
				db.AddInParameter(command, "divisionID", DbType.Int16, accreditationReportingRule.DivisionID);
			}
			if (!accreditationReportingRule.LocationID.HasValue)
			{
				db.AddInParameter(command, "locationID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "locationID", DbType.Int32, accreditationReportingRule.LocationID);
			}
			if (!accreditationReportingRule.Active.HasValue)
			{
				db.AddInParameter(command, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(command, "active", DbType.Boolean, accreditationReportingRule.Active);
			}
			if (!accreditationReportingRule.Flags.HasValue)
			{
				db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, accreditationReportingRule.Flags);
			}
			// Audit fields are sent as supplied; when absent they are NULL and any default comes
			// from the procedure.
			if (!accreditationReportingRule.CreatedOn.HasValue)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, accreditationReportingRule.CreatedOn);
			}
			if (accreditationReportingRule.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, accreditationReportingRule.CreatedBy);
			}
			if (!accreditationReportingRule.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, accreditationReportingRule.LastUpdatedOn);
			}
			if (accreditationReportingRule.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, accreditationReportingRule.LastUpdatedBy);
			}
			// Size 4 is the byte width of an Int32 output parameter.
			db.AddOutParameter(command, "accreditationReportingRuleID", DbType.Int32, 4 );

			return command;
		}

		/// <summary>
		/// Set the new generated primary key back to the business entity.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, AccreditationReportingRule accreditationReportingRule)
        {
			// Lookup uses a differently cased name than the output parameter above; this depends
			// on name matching being case-insensitive. The direct int cast throws if the procedure
			// left the value DBNull.
			int accreditationReportingRuleResult = (int)db.GetParameterValue(command, "AccreditationReportingRuleID");
			accreditationReportingRule.AccreditationReportingRuleID = accreditationReportingRuleResult;
		}

		/// <summary>
		/// Priovides mapping information for each named parameter in database with a corresponding property in 
		/// AccreditationReportingRule business entity (if any).
		/// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Keys follow the camel-case parameter names above so validation messages resolve to
			// entity properties.
			switch (dbParameter)
			{
				case "accreditationReportingRuleID": return "AccreditationReportingRuleID";
				case "ruleName": return "RuleName";
				case "accreditationBodyID": return "AccreditationBodyID";
				case "minReportThreshold": return "MinReportThreshold";
				case "divisionID": return "DivisionID";
				case "locationID": return "LocationID";
				case "active": return "Active";
				case "flags": return "Flags";
				case "createdOn": return "CreatedOn";
				case "createdBy": return "CreatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "lastUpdatedBy": return "LastUpdatedBy";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
			}
        }
		#endregion
    }
}
