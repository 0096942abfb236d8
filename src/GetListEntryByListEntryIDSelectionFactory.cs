using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides a sets attributes for objects of type Int...
	/// </summary>
	internal sealed class GetListEntryByListEntryIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Initializes a new instance of the GetListEntryByListEntryIDSelectionFactory class.
		/// </summary>
		public GetListEntryByListEntryIDSelectionFactory()
		{
		}

		/// <summary>
		/// The ConstructSelectCommand method...
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, Int32 listEntryID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetListEntryByListEntryID");
			// The id is the procedure's only input; a missing id is left to the procedure to
			// handle.
			db.AddInParameter(dbCommand, "listEntryID", DbType.Int32, listEntryID);
			return dbCommand;
		}

		/// <summary>
		/// The MapDbParameterToBusinessEntityProperty method...
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Returns the parameter name unchanged, in lowercase form, not a property name in
				// the other factories' casing.
				case "listEntryID":
					return "listEntryID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
			}
		}

	}
}
