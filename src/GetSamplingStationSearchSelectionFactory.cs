/*
 * Turns a GetSamplingStationSearchIdentity into a call to the GetSamplingStationSearch stored
 * procedure, adding one input parameter per identity property. It also maps those parameter names
 * back to property names. SamplingStationRepository.HandleSqlException applies the mapper to the
 * text before the first colon of a validation error message.
 */
using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
#region GetSamplingStationSearchSelectionFactory
	
	internal sealed class GetSamplingStationSearchSelectionFactory : ISelectionFactory<GetSamplingStationSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetSamplingStationSearchIdentity> Members
	
		public DbCommand ConstructSelectCommand(Database db, GetSamplingStationSearchIdentity domainObject)
		{
			var cmd = db.GetStoredProcCommand("GetSamplingStationSearch");
			// Values reach AddInParameter as they are, nullable ones included, without the null
			// branch the insert and update factories use; the names must equal the procedure's
			// parameter names.
			db.AddInParameter(cmd, "loadPortID", DbType.Int32, domainObject.LoadPortID);
			db.AddInParameter(cmd, "samplingStationName", DbType.String, domainObject.SamplingStationName);
			db.AddInParameter(cmd, "samplingStationDescription", DbType.String, domainObject.SamplingStationDescription);
			db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(cmd, "divisionID", DbType.Int16, domainObject.DivisionID);
			// Paging and sorting are left to the procedure, and this method only forwards the
			// values.
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			// Matching is exact and case-sensitive. For example, an error message starting
			// "active:" makes HandleSqlException report the property "Active".
			switch(dbParameter)
			{
				case "loadPortID":
					return "LoadPortID";
				case "samplingStationName":
					return "SamplingStationName";
				case "samplingStationDescription":
					return "SamplingStationDescription";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "divisionID":
					return "DivisionID";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				// Any other name throws ArgumentException, including the right name with different
				// casing. Raised inside HandleSqlException, this exception escapes in place of the
				// validation exception that was being built.
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
#endregion
}
