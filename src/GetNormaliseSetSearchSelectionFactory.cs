/*
 * Builds the command for the GetNormaliseSetSearch stored procedure from a
 * GetNormaliseSetSearchIdentity and maps its parameter names back for the caller.
 * ConstructSelectCommand adds all eight search values as input parameters, and
 * MapDbParameterToBusinessEntityProperty accepts exactly those eight names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetNormaliseSetSearchSelectionFactory : ISelectionFactory<GetNormaliseSetSearchIdentity>, 
		IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		/// <summary>
		/// Each property is passed as is, nulls included, with no null branch of the kind the
		/// insert and update factories use. domainObject itself must not be null, or the first
		/// property read throws NullReferenceException.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetNormaliseSetSearchIdentity domainObject)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetNormaliseSetSearch");
					
			db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(cmd, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
			db.AddInParameter(cmd, "normaliseSetName", DbType.String, domainObject.NormaliseSetName);
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Each known name maps to itself in the same camelCase, unlike the insert and update
		/// mappers, which return PascalCase property names. Any other name throws ArgumentException
		/// with the name as ParamName.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{ 		 
				case "active" :
					return "active";
				case "locationID" :
					return "locationID";
				case "flags" :
					return "flags";
				case "flagsOperator" :
					return "flagsOperator";
				case "normaliseSetName" :
					return "normaliseSetName";
				case "currentPage" :
					return "currentPage";
				case "pageSize" :
					return "pageSize";
				case "sortBy" :
					return "sortBy";
				
				default :
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
