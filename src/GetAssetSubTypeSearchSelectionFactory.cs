using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///		GetAssetSubTypeSearchSelectionFactory for the AssetSubType domain type
	///
	/// </summary>
	internal sealed class GetAssetSubTypeSearchSelectionFactory : ISelectionFactory<GetAssetSubTypeSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetAssetSubTypeSearchIdentity> Members
		/// <summary>
		/// Constructs the select command for using the specified domainObject.
		/// </summary>
		/// <param name="db"></param>
		/// <param name="domainObject">search criteria for this query</param>
		/// <returns>The constructed DbCommand instance</returns>
		public DbCommand ConstructSelectCommand(Database db, GetAssetSubTypeSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetAssetSubTypeSearch");

            // Nullable values are passed directly. Whether a null reaches the procedure as DBNull
            // depends on how the library handles null.
            db.AddInParameter(dbCommand, "assetSubTypeID", DbType.Int32, domainObject.AssetSubTypeID);
			db.AddInParameter(dbCommand, "assetSubTypeName", DbType.String, domainObject.AssetSubTypeName);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "assetTypeID", DbType.Int32, domainObject.AssetTypeID);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			// sortBy goes as a parameter value, not as command text. Its meaning is up to the
			// procedure.
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}

		/// <summary>
		/// Currently throws ArgumentException if dbParameter is invalid.
		/// Currently cannot return null.
		/// Returns name of class property to which dbParameter maps.
		/// </summary>
		/// <param name="dbParameter">The original name of the DB parameter in Select procedure.</param>
		/// <returns>The name of the class property to which dbParameter maps.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Maps every search parameter, paging and sort included, so that a validation error
			// about any of them can name a property.
			switch(dbParameter)
			{
				case "assetSubTypeID":
					return "AssetSubTypeID";
				case "assetSubTypeName":
					return "AssetSubTypeName";
				case "flags":
					return "Flags";
				case "assetTypeID":
					return "AssetTypeID";
				case "active":
					return "Active";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}
