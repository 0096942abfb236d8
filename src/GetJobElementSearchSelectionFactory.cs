using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of ISelectFactory for the JobElement domain object.
	/// </summary>
	internal sealed class GetJobElementSearchSelectionFactory :
		ISelectionFactory<GetJobElementSearchIdentity>
	{
		#region IDbCommandMetaData Members

		/// <summary>
		/// Constructs a DBCommand object based on the specified search criteria for the domain object.
		/// </summary>
		/// <param name="domainObject">Search criteria for the JobElement.</param>
		/// <returns>Instance of a DBCommand object appropriate for the Data Access design.</returns>
		public DbCommand ConstructSelectCommand(
			Database db, GetJobElementSearchIdentity domainObject)
		{
			// Each search criterion is added as a named parameter, so the names must match the
			// procedure's parameter names exactly, including their lower-case spelling.
			DbCommand cmd = db.GetStoredProcCommand("GetJobElementSearch");

			db.AddInParameter(cmd, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(cmd, "elementID", DbType.Int32, domainObject.ElementID);
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			// The digest and analysis code parameters are spelled entirely in lower case, unlike
			// the others, and the mapper below uses the same spelling.
			db.AddInParameter(cmd, "digestcode", DbType.String, domainObject.DigestCode);
			db.AddInParameter(cmd, "analysiscode", DbType.String, domainObject.AnalysisCode);
			db.AddInParameter(cmd, "elementName", DbType.String, domainObject.ElementName);
			db.AddInParameter(cmd, "elementSymbol", DbType.String, domainObject.ElementSymbol);
			// Flags is an Int32 value here and the parameter is declared Int32.
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			// Null criteria are added with a null value rather than left out, so the procedure
			// always receives all eleven parameters.
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);


			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps a procedure parameter name back to a criterion property name; any unlisted name
		/// throws ArgumentException with the parameter name as ParamName.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(
			string dbParameter)
		{
			switch (dbParameter)
			{
				case "jobID":
					return "JobID";
				case "locationID":
					return "LocationID";
				case "elementID":
					return "ElementID";
				case "digestcode":
					return "Digestcode";
				case "analysiscode":
					return "Analysiscode";
				case "elementName":
					return "ElementName";
				case "elementSymbol":
					return "ElementSymbol";
				case "flags":
					return "Flags";
				case "currentPage":
					return "CurrentPage";
				// pageSize has no entry here, so asking for it falls through to the exception.
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
						GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
