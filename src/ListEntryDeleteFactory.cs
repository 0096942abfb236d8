using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides a delete command factory...
	/// </summary>
	internal sealed class ListEntryDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Initializes a new instance of the ListEntryDeleteFactory class.
		/// </summary>
		public ListEntryDeleteFactory()
		{
		}

		/// <summary>
		/// The ConstructDeleteCommand method...
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, int listEntryID) 
		{
			// Deletes by id only; whether a missing id is an error is left to DeleteListEntry.
			DbCommand delComm = db.GetStoredProcCommand("DeleteListEntry");
			db.AddInParameter(delComm, "listEntryID", DbType.Int32, listEntryID);
			return delComm;
		}

		/// <summary>
		/// The MapDbParameterToBusinessEntityProperty method...
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "listEntryID":
					// Returns the parameter name unchanged rather than the property casing.
					return "listEntryID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
			}
		}

	}
}
