using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Provides the ability to handle GetAllFromAccreditationBody according to the type of DAO factory is beeing used.
	/// </summary>
	/// <remarks>  
	/// Repository Pattern: Selection Factory. Used to encapsulate building the DataReader depending on the DAO factory
	/// being used. It also provides a map function to map a database parameter to the equivalent business entity property.
	/// DO NOT MODIFY - CHANGES TO THIS REFERENCE IMPLEMENTATION MAYBE OVERRIDDEN BY A CODE GENERATION PROCESS.
	///</remarks>
	internal sealed class GetAllFromAccreditationBodySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
        #region -- Public Methods --
		/// <summary>
		/// Create a DbCommand object that will be used to call GetAllFromAccreditationBody database command for the current database type.
        /// </summary>
		/// <param name="db">The target database for the DbCommand to be created.</param>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Responsibility for disposing object is passed back to caller")]
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
			// No parameters are added, so the identity argument is unused and may be empty.
			return db.GetStoredProcCommand("GetAllFromAccreditationBody");
		}

		/// <summary>
		/// Priovides mapping information for each named parameter in database with a corresponding property in 
		/// AccreditationBody business entity (if any).
		/// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Every name is rejected because this command has no parameters; any validation error
			// raised by the procedure ends up as an ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
		#endregion

    }
}
