using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides construction of select command for the stored procedure GetAllFromClient for SQL Server using the Microsoft Enterprise Library.
	/// </summary>
	internal sealed class GetAllFromClientSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// To construct a DbCommand object with parameter values for this class' Select statement.
		/// </summary>
		/// <returns>The constructed DbCommand object</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The identity argument is not used, because GetAllFromClient takes no parameters.
			return db.GetStoredProcCommand("GetAllFromClient");
		}

		/// <summary>
		/// To map a DB entity data field to a business entity's property.
		/// </summary>
		/// <param name="dbParameter">DbParameter</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// There are no parameters to map, so any name at all throws. A validation error from
			// this procedure becomes an ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
