using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates new instance of a Select command for the ResultSpecLimit entity using the stored procedure
	/// </summary>
	internal  sealed class GetResultSpecLimitByResultSpecLimitIDSelectionFactory :  ISelectionFactory<int>
	{
		#region ISelectionFactory<int> Members



		/// <summary>
		/// Build a <see cref="DbCommand"/> to retrieve a ResultSpecLimit by its identifier
		/// </summary>
		/// <param name="db">The <see cref="Database"/> object to use to create the command</param>
		/// <param name="ResultSpecLimitID">The identifier used to retrieve the ResultSpecLimit</param>
		/// <returns>The prepared <see cref="DbCommand"/> object.</returns>
		public DbCommand ConstructSelectCommand(Database db, int ResultSpecLimitID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetResultSpecLimitByResultSpecLimitID");
			// The ID is passed as a 32-bit integer, which is the same type the reader uses for the
			// ResultSpecLimitID column.
			db.AddInParameter(dbCommand,"ResultSpecLimitID", DbType.Int32 , ResultSpecLimitID );
			return dbCommand;
		}

		/// <summary>
		/// Takes a database parameter name and returns the matching business entity property name.
		/// </summary>
		/// <param name="dbParameter">The database parameter name to map.</param>
		/// <returns>The business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The comparison is exact and case-sensitive, matching the parameter name
			// "ResultSpecLimitID" above.
			if (dbParameter == @"ResultSpecLimitID")
			{	
				return "ResultSpecLimitID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName),dbParameter);
		}


		#endregion
	}//end of class
}
