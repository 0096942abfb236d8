using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Provides the ability to handle delete AccreditationReportingRule according to the type of DAO factory is beeing used.
	/// </summary>
	/// <remarks>  
	/// Repository Pattern: Delete Factory. Used to encapsulate building the DataReader depending on the DAO factory
	/// being used. It also provides a map function to map a database parameter to the equivalent business entity property.
	/// DO NOT MODIFY - CHANGES TO THIS CODE MAYBE OVERRIDDEN BY A CODE GENERATION PROCESS.
	///</remarks>
	internal sealed class AccreditationReportingRuleDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
	{
        #region -- Public Methods --
		/// <summary>
		/// Create a DbCommand object that will be used to call DeleteAccreditationReportingRule database command for the current database type.
        /// </summary>
		/// <param name="db">The target database for the DbCommand to be created.</param>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Responsibility for disposing object is passed back to caller")]
		public DbCommand ConstructDeleteCommand(Database db, Int32 AccreditationReportingRuleID)
        {
			// Only the key is sent; whether a missing row is an error is up to the procedure.
			DbCommand command = db.GetStoredProcCommand("DeleteAccreditationReportingRule");

			// The parameter name here starts with an upper-case letter, and the mapper below must
			// match that exact spelling.
			db.AddInParameter(command, "AccreditationReportingRuleID", DbType.Int32, AccreditationReportingRuleID);

			return command;
		}

		/// <summary>
		/// Priovides mapping information for the named parameter (if any).
		/// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// The comparison is case-sensitive, so a procedure reporting
			// "accreditationReportingRuleID" would throw instead of mapping.
			if (dbParameter == "AccreditationReportingRuleID")
			{
                return "AccreditationReportingRuleID";
			}
			// Any other name is rejected because delete takes only the key.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
        }
		#endregion
    }
}
