using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This data access helper is intended for use with
	/// one of the SelectQueryDAL auto-generated
	/// data access layers.
	/// </summary>
	/// <remarks>
	/// Encapsulates the construction of the DbCommand required
	/// to call the stored procedure, including setting the parameters
	/// of the DbCommand.
	/// </remarks>
	internal sealed class GetSampleOCMSearchSelectionFactory :
		ISelectionFactory<GetSampleOCMSearchIdentity>, IDbToBusinessEntityNameMapper
	{
        #region Construct

        /// <summary>
        /// Creates the GetSampleOCMSearch command and adds every criterion as an input parameter,
        /// including the null ones. Each parameter name must match the stored procedure's parameter
        /// name.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSampleOCMSearchIdentity domainObject)
		{
			DbCommand dbCommand =
				db.GetStoredProcCommand("GetSampleOCMSearch");
			
			// A null nullable value becomes a parameter with no value, so the procedure receives
			// NULL for that criterion.
			db.AddInParameter(dbCommand, "sampleID", DbType.Int64, domainObject.SampleID);
			db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(dbCommand, "collantType", DbType.String, domainObject.CollantType);
			db.AddInParameter(dbCommand, "flags", DbType.Int64, domainObject.Flags);
			db.AddInParameter(dbCommand, "jobName", DbType.String, domainObject.JobName);
			db.AddInParameter(dbCommand, "sampleName", DbType.String, domainObject.SampleName);
			db.AddInParameter(dbCommand, "locationID", DbType.String, domainObject.LocationID);
			// currentPage and pageSize travel as Int32, matching their int? properties.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			
			return dbCommand;
		}
		
		#endregion

		#region Public Methods

		/// <summary>
		/// Maps a Business Entity property name to a DB parameter.
		/// </summary>
		/// <param name="dbParameter">The DB parameter name.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Translates procedure parameter names back to SampleOCMSearchIdentity property names.
			// The names are matched case-sensitively, and any name not listed throws
			// ArgumentException with the offending name as the parameter name.
			switch(dbParameter)
			{
				case "sampleID":
					return "SampleID";
				case "jobID":
					return "JobID";
				case "flags":
					return "Flags";
				case "collantType":
					return "CollantType";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new
						ArgumentException(
							string.Format(CultureInfo.CurrentCulture,
								GenericResources.InvalidParameterName),
								dbParameter);
			}
		}

		#endregion
	}
}
