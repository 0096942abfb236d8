using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides construction of select command for the stored procedure GetClientByClientID for SQL Server using the Microsoft Enterprise Library.
	/// </summary>
	internal sealed class GetClientByClientIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// To construct a DbCommand object with parameter values for this class' Select statement.
		/// </summary>
		/// <returns>The constructed DbCommand object</returns>
		public DbCommand ConstructSelectCommand(Database db, int clientID)
		{
			// The command is built fresh on each call. The ID is always sent, because an int
			// cannot be null.
			DbCommand dbCommand = db.GetStoredProcCommand("GetClientByClientID");
			db.AddInParameter(dbCommand, "clientID", DbType.Int32, clientID);
			return dbCommand;
		}

		/// <summary>
		/// To map a DB entity data field to a business entity's property.
		/// </summary>
		/// <param name="dbParameter">DbParameter</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// "clientID" is the only parameter mapped. Any other name throws ArgumentException.
			switch (dbParameter)
			{
				case "clientID":
					// This returns the camel-case parameter name itself, not the Pascal-case
					// property name ClientID.
					return "clientID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
