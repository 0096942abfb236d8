#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion // Using Directives

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region ReportBatchEventDeleteFactory class
	/// <summary>
	/// The ReportBatchEventDeleteFactory contains the functionality to perform the stored procedure for Deleting ReportBatchEvent.
	/// This generated class was created on 25/01/2012 10:07:31
	/// </summary>
	internal sealed class ReportBatchEventDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref=" ReportBatchEventDeleteFactory"/> class.
        /// </summary>            
		/// <history>
		/// [Created Generated] 23/01/2012 
		/// </history>
        public ReportBatchEventDeleteFactory()
        {
        }

		#endregion // Construction

		#region IDeleteFactory<int> Members
		/// <summary>
		/// Construct the command which calls the delete stored procedure
		/// </summary>
		/// <returns><see cref="DbCommand"/> the delete procedure call for a ReportBatchEvent.</returns>
		/// <param name="db">database object.</param> 
		/// <param name="ReportBatchEventID">ReportBatchEventID to use.</param>
		/// <history>
		/// [Created generated] 19/09/2006
		/// </history>
		public DbCommand ConstructDeleteCommand(Database db, int ReportBatchEventID)
        {
			// Retrieve the stored procedure from the database.
			DbCommand command = db.GetStoredProcCommand("DeleteReportBatchEvent");

			// The delete key is always sent; whether a missing ID raises an error or affects no
			// rows is up to the stored procedure.
			db.AddInParameter(command, "ReportBatchEventID", DbType.Int32, ReportBatchEventID);
            
			return command;
        }
		#endregion // IDeleteFactory<int> Members

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Return the name of the business entity property which maps to the database
		/// parameter with the specified name.
		/// </summary>
		/// <param name="dbParameter">The database parameter to map.</param>
		/// <returns>The associated business entity property.</returns>
		/// <history>
		/// [Created Generated] 23/01/2012 09:06:17
		/// </history>
		/// <exception cref="ArgumentException">This exception will be raised if the name
		/// of the business entity property with the specified name cannot be found</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{			
			// Only "ReportBatchEventID" in this exact casing maps; any other name reported by the
			// database throws.
			if(dbParameter == "ReportBatchEventID")
				return "ReportBatchEventID";
					
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion // IDbToBusinessEntityNameMapper  Members
    }
	#endregion // ReportBatchEventDeleteFactory class
}
