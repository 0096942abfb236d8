/*
 * Builds the GetCategorySearch stored procedure command from a GetCategorySearchIdentity and maps
 * its parameter names to the identity's property names.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCategorySearchSelectionFactory : ISelectionFactory<GetCategorySearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetCategorySearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetCategorySearch");

			// Unlike the caveat insert and update factories, each value is passed as is with no
			// null branch. An unset int? or short? is boxed as null, so a missing criterion or
			// paging value reaches AddInParameter as null.
			db.AddInParameter(dbCommand, "categoryID", DbType.Int32, domainObject.CategoryID);
			db.AddInParameter(dbCommand, "categoryName", DbType.String, domainObject.CategoryName);
			db.AddInParameter(dbCommand, "belongTo", DbType.String, domainObject.BelongTo);
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			// Parameters are added in the same order as the identity's constructor arguments.
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

			return dbCommand;
		}

		/// <summary>
		/// A case-sensitive switch over the seven parameter names; anything else throws
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter) 
			{
  				case "categoryID": return "CategoryID"; 
				case "categoryName": return "CategoryName"; 
				case "belongTo": return "BelongTo"; 
				case "divisionID": return "DivisionID"; 
				case "currentPage": return "CurrentPage"; 
				case "pageSize": return "PageSize"; 
				case "sortBy": return "SortBy"; 
	
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
    	}
	}
}
