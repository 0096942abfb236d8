/*
 * Builds the command for the GetJobStandardHistorySearchByStandardCRMID stored procedure from a
 * GetJobStandardHistoryByStandardCRMIDsIdentity. Each of its four properties is added as one input
 * parameter, and the command is returned without being run.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	internal sealed class
		GetJobStandardHistoryByStandardCRMIDsSelectionFactory :
		ISelectionFactory<GetJobStandardHistoryByStandardCRMIDsIdentity>
	{
		#region Constructors

		public GetJobStandardHistoryByStandardCRMIDsSelectionFactory()
		{
		}

		#endregion

		#region Selection Factory Implementation

		public DbCommand ConstructSelectCommand(
			Database db, GetJobStandardHistoryByStandardCRMIDsIdentity domainObject)
		{
			DbCommand dbCommand =
				db.GetStoredProcCommand(
					"GetJobStandardHistorySearchByStandardCRMID");

			// The plural StandardCRMIDs string goes into the singular standardCRMID parameter as a
			// String, so several IDs travel as one value.
			db.AddInParameter(dbCommand, "standardCRMID",
				System.Data.DbType.String, domainObject.StandardCRMIDs);
			// CurrentPage and PageSize are nullable and are passed as they are, null included;
			// nothing here supplies a default page.
			db.AddInParameter(dbCommand, "currentPage",
				System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize",
				System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy",
				System.Data.DbType.String, domainObject.SortBy);

			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Each of the four names added above maps to itself, case-sensitive. Any other name
			// reaches default, which throws an ArgumentException built from the
			// InvalidParameterName resource text, with the name as its parameter name.
			switch (dbParameter)
			{
				case "standardCRMID":
					return "standardCRMID";
				case "currentPage":
					return "currentPage";
				case "pageSize":
					return "pageSize";
				case "sortBy":
					return "sortBy";
				default:
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
			}
		}

		#endregion

	}
}
