/*
 * Builds the GetJobTypeSearch stored procedure command from a GetJobTypeSearchIdentity, adding all
 * nine search and paging values as input parameters. Its name mapping is used by the repository's
 * HandleSqlException when the procedure raises a validation error.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTypeSearchSelectionFactory : ISelectionFactory<GetJobTypeSearchIdentity>
	{
		public DbCommand ConstructSelectCommand(Database db, GetJobTypeSearchIdentity domainObject)
		{
			var storedProcCommand = db.GetStoredProcCommand("GetJobTypeSearch");
			// Values are added exactly as the identity holds them, nulls included. There is no
			// separate branch for unset criteria such as the insert and update factories have.
			db.AddInParameter(storedProcCommand, "jobTypeFlags", DbType.Int32, domainObject.JobTypeFlags);
			db.AddInParameter(storedProcCommand, "jobTypeFlagsOperator", DbType.Int32, domainObject.JobTypeFlagsOperator);
			db.AddInParameter(storedProcCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(storedProcCommand, "jobTypeName", DbType.String, domainObject.JobTypeName);
			db.AddInParameter(storedProcCommand, "prefix", DbType.String, domainObject.Prefix);
			db.AddInParameter(storedProcCommand, "suffix", DbType.String, domainObject.Suffix);
			db.AddInParameter(storedProcCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(storedProcCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(storedProcCommand, "sortBy", DbType.String, domainObject.SortBy);
			return storedProcCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Each name maps to itself, so a validation message such as "prefix:some text"
				// reports the field as prefix.
				case "jobTypeFlags":
					return "jobTypeFlags";
				case "jobTypeFlagsOperator":
					return "jobTypeFlagsOperator";
				case "locationID":
					return "locationID";
				case "jobTypeName":
					return "jobTypeName";
				case "prefix":
					return "prefix";
				case "suffix":
					return "suffix";
				case "currentPage":
					return "currentPage";
				case "pageSize":
					return "pageSize";
				case "sortBy":
					return "sortBy";
				default:
					// Here the formatted resource text becomes the exception message and the
					// unknown name becomes its ParamName. The other factories instead put the name
					// in the message.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
