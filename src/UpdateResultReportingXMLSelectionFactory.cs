using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates new instance of a Update command using the stored procedure
	/// </summary>
	internal  sealed class UpdateResultReportingXMLSelectionFactory :  IDeleteFactory<string>
	{
		#region IDeleteFactory<string> Members

		/// <summary>
		/// The whole batch of result updates travels as one XML string in a single parameter; the
		/// XML's shape is defined by the stored procedure, not here.
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, string xml)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateResultReportingXML");
			db.AddInParameter(dbCommand,"XML", DbType.String , xml );
			return dbCommand;
		}

		/// <summary>
		/// Takes a database parameter name and returns the matching business entity property name.
		/// </summary>
		/// <param name="dbParameter">The database parameter name to map.</param>
		/// <returns>The business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The check is for "XML", the command's own parameter name.
			if (dbParameter == @"XML")
			{	
				return "XML";
			}
			throw new ArgumentException(dbParameter);
		}


		#endregion
	}//end class 
}
