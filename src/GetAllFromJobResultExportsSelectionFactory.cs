using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Sql;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Knows how to construct a select command for all rows in the 
	/// JobResultExports table for Microsoft's Data Access Application Block
	/// </summary>					
	internal sealed class GetAllFromJobResultExportsSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{		
		#region Interface ISelectionFactory
		
		/// <summary>
		/// Creates a command object for selecting all rows from the JobResultExports table.
		/// </summary>
		/// <param name="db">An Enterprise Library database object.</param>
		/// <param name="nullableIdentity">An empty identity; no search criteria are used.</param>
		/// <returns>A DbCommand associated with a stored procedure</returns>		
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{			
			// There are no parameters, so the identity argument is ignored and every row the
			// procedure returns is read.
			return db.GetStoredProcCommand("GetAllFromJobResultExports");
		}

		#endregion        

        /// <summary>
        /// IDbToBusinessEntityNameMapper implementation
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so no procedure parameter name is valid and any name
            // throws ArgumentException.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
