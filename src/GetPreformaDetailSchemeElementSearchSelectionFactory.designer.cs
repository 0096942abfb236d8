using System;
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetPreformaDetailSchemeElementSearchSelectionFactory : ISelectionFactory<GetPreformaDetailSchemeElementSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetPreformaDetailSchemeElementSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetPreformaDetailSchemeElementSearch");

			db.AddInParameter(dbCommand, "preformaDetailSchemeElementID", DbType.Int32, domainObject.PreformaDetailSchemeElementID);
			db.AddInParameter(dbCommand, "schemeID", DbType.Int32, domainObject.SchemeID);
			db.AddInParameter(dbCommand, "preformedheaderID", DbType.Int32, domainObject.PreformedheaderID);
			db.AddInParameter(dbCommand, "specType", DbType.String, domainObject.SpecType);
			db.AddInParameter(dbCommand, "elementSymbol", DbType.String, domainObject.ElementSymbol);
			db.AddInParameter(dbCommand, "reportedName", DbType.String, domainObject.ReportedName);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "preformaDetailSchemeElementID":
					return "PreformaDetailSchemeElementID";
				case "schemeID":
					return "SchemeID";
				case "preformedheaderID":
					return "PreformedheaderID";
				case "specType":
					return "SpecType";
				case "elementSymbol":
					return "ElementSymbol";
				case "reportedName":
					return "ReportedName";
				case "flags":
					return "Flags";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
