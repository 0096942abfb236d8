using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides construction of select command for the stored procedure GetClientByLocationID for SQL Server using the Microsoft Enterprise Library.
	/// </summary>
	internal sealed class GetClientByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// To construct a DbCommand object with parameter values for this class' Select statement.
		/// </summary>
		/// <returns>The constructed DbCommand object</returns>
		public DbCommand ConstructSelectCommand(Database db, int locationID)
		{
			// The command is built fresh on each call. The location ID is always sent, because an
			// int cannot be null.
			DbCommand dbCommand = db.GetStoredProcCommand("GetClientByLocationID");
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, locationID);
			return dbCommand;
		}

		/// <summary>
		/// To map a DB entity data field to a business entity's property.
		/// </summary>
		/// <param name="dbParameter">DbParameter</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// "locationID" is the only parameter mapped. Any other name throws ArgumentException.
			switch (dbParameter)
			{
				case "locationID":
					// This returns the camel-case parameter name itself, not the property name
					// LocationID.
					return "locationID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
