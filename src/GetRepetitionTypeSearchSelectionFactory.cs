namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// SelectionFactory for GetRepetitionTypeSearch</summary>
	internal sealed class GetRepetitionTypeSearchSelectionFactory : ISelectionFactory<GetRepetitionTypeSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Returns the command used to return a list of RepetitionTypeSearch objects</summary>
		/// <param name="db">Database on which to construct the selecting DbCommand</param>
		/// <param name="domainObject">Uses RepetitionTypeID, RepetitionTypeName,
		/// Flags, CurrentPage, PageSize and SortBy properties to create a list of RepetitionTypeSearch objects.</param>
		/// <returns>Returns the command used to return a list of RepetitionTypeSearch objects</returns>
		public DbCommand ConstructSelectCommand(Database db, GetRepetitionTypeSearchIdentity domainObject)
		{
			// Null identity values are passed as parameter values without the explicit null
			// branches the insert and update factories use.
			var cmd = db.GetStoredProcCommand("GetRepetitionTypeSearch");
			db.AddInParameter(cmd, "repetitionTypeID", System.Data.DbType.Int32, domainObject.RepetitionTypeID);
			db.AddInParameter(cmd, "repetitionTypeName", System.Data.DbType.String, domainObject.RepetitionTypeName);
			db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, domainObject.Flags);
			db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			// SortBy goes to the procedure as a parameter value and is not concatenated into SQL
			// here.
			db.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			return cmd;
		}

		/// <summary>
		/// Maps a stored procedure parameter to its appropriate business entity property</summary>
		/// <param name="dbParameter">DbParameter to be mapped.</param>
		/// <returns>N/A</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This covers the six search parameters only; the names are case-sensitive.
			switch(dbParameter)
			{
				case "repetitionTypeID":
					return "RepetitionTypeID";
				case "repetitionTypeName":
					return "RepetitionTypeName";
				case "flags":
					return "Flags";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
				{
					throw new ArgumentException(
						String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
				}
			}
		}
	}
}
