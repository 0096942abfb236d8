/*
 * Builds the stored procedure command for the job pickup search from a
 * GetJobVerifuelPickupSearchIdentity, adding one input parameter per identity property. It also
 * maps those parameter names back to the identity's property names.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DbResources=BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory to construct the DbCommand to return a set of
	/// <see cref="JobVerifuelPickup"/> objects from the database.
	/// </summary>
	internal sealed class GetJobVerifuelPickupSearchSelectionFactory : ISelectionFactory<GetJobVerifuelPickupSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetJobVerifuelPickupSearchIdentity domainObject)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetJobVerifuelPickupSearch");

			// Values are passed as they are, including null, unlike the insert and update
			// factories, which switch to the value-less overload for null properties.
			db.AddInParameter(cmd, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(cmd, "companyName", DbType.String, domainObject.CompanyName);
			db.AddInParameter(cmd, "emailAddress", DbType.String, domainObject.EmailAddress);
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive and covers only the seven search parameters: "sortBy"
			// maps to "SortBy", while "SortBy" or "contactPerson" falls to the default and throws
			// ArgumentException naming the unknown parameter.
			switch (dbParameter)
			{
				case "jobID": return "JobID";
				case "companyName": return "CompanyName";
				case "emailAddress": return "EmailAddress";
				case "flags": return "Flags";
				case "currentPage": return "CurrentPage";
				case "pageSize": return "PageSize";
				case "sortBy": return "SortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
					                                          DbResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
