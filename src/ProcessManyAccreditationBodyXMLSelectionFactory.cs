using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Provides the ability to handle ProcessManyAccreditationBodyXML according to the type of DAO factory is beeing used.
	/// </summary>
	/// <remarks>  
	/// Repository Pattern: Selection Factory. Used to encapsulate building the DataReader depending on the DAO factory
	/// being used. It also provides a map function to map a database parameter to the equivalent business entity property.
	/// DO NOT MODIFY - CHANGES TO THIS REFERENCE IMPLEMENTATION MAYBE OVERRIDDEN BY A CODE GENERATION PROCESS.
	///</remarks>
	internal sealed class ProcessManyAccreditationBodyXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
        #region -- Public Methods --
		/// <summary>
		/// Create a DbCommand object that will be used to call ProcessManyAccreditationBodyXML database command for the current database type.
        /// </summary>
		/// <param name="db">The target database for the DbCommand to be created.</param>
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Responsibility for disposing object is passed back to caller")]
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
			// The whole batch is sent as one XML string, so all items succeed or fail inside a
			// single procedure call.
			DbCommand command = db.GetStoredProcCommand("ProcessManyAccreditationBodyXML");

			// Passed as DbType.String; a null itemXML is sent with no further check here.
			db.AddInParameter(command, "XML", DbType.String , itemXML);

			return command;
		}

		/// <summary>
		/// Priovides mapping information for each named parameter in database with a corresponding property in 
		/// AccreditationBody business entity (if any).
		/// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// This is the only parameter, so it maps to itself.
			if (dbParameter == "XML")
			{
				return "XML";
			}
			// Unlike the other mappers, the exception message is just the raw parameter name.
			throw new ArgumentException(dbParameter);
        }
		#endregion

    }
}
