using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Provides the ability to handle update AccreditationReportingRule according to the type of DAO factory is beeing used.
	/// </summary>
	/// <remarks>  
	/// Repository Pattern: Update Factory. Used to encapsulate building the DbCommand to be used for updating the underlying database 
	/// depending on the DAO factory being used. It also provides a map function to map a database parameter to the 
	/// equivalent business entity property. 
	/// DO NOT MODIFY - CHANGES TO THIS CODE MAYBE OVERRIDDEN BY A CODE GENERATION PROCESS.
	///</remarks>
	internal class AccreditationReportingRuleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<AccreditationReportingRule>
	{
        #region -- Public Methods --
		/// <summary>
		/// Create a DbCommand object that will be used to update an existing row in the underlying database 
        /// for the current database type.
		/// </summary>
		/// <param name="db">The target database for the DbCommand to be created.</param>
		/// <param name="accreditationReportingRule">The AccreditationReportingRule to update.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Responsibility for disposing object is passed back to caller")]
		public DbCommand ConstructUpdateCommand(Database db, AccreditationReportingRule accreditationReportingRule)
        {
			// Unlike insert, the key is sent as an input and no output parameter is added.
			DbCommand command = db.GetStoredProcCommand("UpdateAccreditationReportingRule");

			// The key is a non-nullable value and is always sent; zero would target no existing
			// row.
			db.AddInParameter(command, "accreditationReportingRuleID", DbType.Int32, accreditationReportingRule.AccreditationReportingRuleID);
			// Nulls are sent as NULL rather than skipped, so the procedure receives all twelve
			// parameters on every call.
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
			// Int16 here must match both the smallint column and the reader's GetInt16 call.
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

			return command;
		}

		/// <summary>
		/// Priovides mapping information for each named parameter in database with a corresponding property in 
		/// AccreditationReportingRule business entity (if any).
		/// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Must list the same names as ConstructUpdateCommand so every validation error from
			// the procedure maps to a property.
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
