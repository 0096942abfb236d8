/*
 * Builds the GetNameValueSetSearch stored procedure command from a GetNameValueSetSearchIdentity,
 * with one input parameter per search criterion. It also maps parameter names reported in
 * validation errors to the names used in RepositoryValidationException.
 * NameValueSetRepository.GetNameValueSetSearch uses it as the selection factory and, on a
 * SqlException, as the mapper passed to HandleSqlException.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class which represents the mapping between object database parameter and object model property name,
	/// when fetching from database a getNameValueSetSearchIdentity instance.
	/// </summary>
	internal sealed class GetNameValueSetSearchSelectionFactory : ISelectionFactory<GetNameValueSetSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetNameValueSetSearchIdentity domainObject)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetNameValueSetSearch");
			// Nullable criteria are passed as they are, without the null branches that the insert
			// and update factories use, so what an unset criterion becomes is left to
			// AddInParameter.
			db.AddInParameter(cmd, "active", DbType.Boolean,domainObject.Active);
			db.AddInParameter(cmd, "locationID", DbType.Int32,domainObject.LocationID);
			db.AddInParameter(cmd, "flags", DbType.Int32,domainObject.Flags);
			db.AddInParameter(cmd, "flagsOperator", DbType.Int32,domainObject.FlagsOperator);
			db.AddInParameter(cmd, "nameValueSetTypeID", DbType.Int32, domainObject.NameValueSetTypeID);
			db.AddInParameter(cmd, "nameValueSetName", DbType.String, domainObject.NameValueSetName);
			db.AddInParameter(cmd, "belongsTo", DbType.String,domainObject.BelongsTo);
			db.AddInParameter(cmd, "recordID", DbType.Int32,domainObject.RecordID);
			db.AddInParameter(cmd, "currentPage", DbType.Int32,domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32,domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String,domainObject.SortBy);
			return cmd;
			}
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
			// Every known parameter name maps to itself, with its case unchanged. For example, a
			// validation message such as pageSize:text yields the name pageSize. Any other name
			// throws ArgumentException with that name as ParamName.
			switch(dbParameter)
			{
			case "active":
			return "active";
			case "locationID":
			return "locationID";
			case "flags":
			return "flags";
			case "flagsOperator":
			return "flagsOperator";
			case "nameValueSetTypeID":
			return "nameValueSetTypeID";
			case "nameValueSetName":
			return "nameValueSetName";
			case "belongsTo":
			return "belongsTo";
			case "recordID":
			return "recordID";
			case "currentPage":
			return "currentPage";
			case "pageSize":
			return "pageSize";
			case "sortBy":
			return "sortBy";
			default:
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
			GenericResources.InvalidParameterName), dbParameter);
}
}
}
}
