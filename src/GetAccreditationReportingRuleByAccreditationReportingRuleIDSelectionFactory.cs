using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Provides the ability to handle GetAccreditationReportingRuleByAccreditationReportingRuleID according to the type of DAO factory is beeing used.
	/// </summary>
	/// <remarks>  
	/// Repository Pattern: Selection Factory. Used to encapsulate building the DataReader depending on the DAO factory
	/// being used. It also provides a map function to map a database parameter to the equivalent business entity property.
	/// DO NOT MODIFY - CHANGES TO THIS REFERENCE IMPLEMENTATION MAYBE OVERRIDDEN BY A CODE GENERATION PROCESS.
	///</remarks>
	internal sealed class GetAccreditationReportingRuleByAccreditationReportingRuleIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
	{
        #region -- Public Methods --
		/// <summary>
		/// Create a DbCommand object that will be used to call GetAccreditationReportingRuleByAccreditationReportingRuleID database command for the current database type.
        /// </summary>
		/// <param name="db">The target database for the DbCommand to be created.</param>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Responsibility for disposing object is passed back to caller")]
		public DbCommand ConstructSelectCommand(Database db, Int32 AccreditationReportingRuleID)
        {
			// Parameter spelling is shared with the mapper below and must stay identical.
			DbCommand command = db.GetStoredProcCommand("GetAccreditationReportingRuleByAccreditationReportingRuleID");

			db.AddInParameter(command, "AccreditationReportingRuleID", DbType.Int32, AccreditationReportingRuleID);

			return command;
		}

		/// <summary>
		/// Priovides mapping information for each named parameter in database with a corresponding property in 
		/// AccreditationReportingRule business entity (if any).
		/// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Case-sensitive match against the single parameter this command adds.
			if (dbParameter == "AccreditationReportingRuleID")
			{
				return "AccreditationReportingRuleID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
        }
		#endregion

    }
}
