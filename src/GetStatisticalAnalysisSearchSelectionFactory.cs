using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// GetStatisticalAnalysisSearch  Selection Factory.
	/// </summary>
	internal sealed class GetStatisticalAnalysisSearchSelectionFactory : ISelectionFactory<GetStatisticalAnalysisSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs a command for selecting a DbCommand.
		/// Using the GetStatisticalAnalysisSearch procedure.
		/// </summary>
		/// <param name="db">
		/// A Database where the procedure resides.
		/// </param>
		/// <param name="domainObject">
		/// Identity - Criteria
		/// </param>
		/// <returns>
		/// A command to execute against the database to load an object.
		/// </returns>
		public DbCommand ConstructSelectCommand(Database db, GetStatisticalAnalysisSearchIdentity domainObject)
		{
			// Every criterion is always sent, even when it is null; the procedure must accept a
			// null for each one.
			DbCommand dbCommand = db.GetStoredProcCommand("GetStatisticalAnalysisSearch");

			// Parameter names start with a lower-case letter here, unlike the by-ID command; each
			// one must match the procedure and the mapper cases below exactly.
			db.AddInParameter(dbCommand, "statisticalAnalysisID", DbType.Int64, domainObject.StatisticalAnalysisID);
			db.AddInParameter(dbCommand, "chartSetID", DbType.Int64, domainObject.ChartSetID);
			db.AddInParameter(dbCommand, "chartDataID", DbType.Int64, domainObject.ChartDataID);
			// Description goes through as a plain string parameter; it is not escaped here.
			db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
			db.AddInParameter(dbCommand, "statusID", DbType.Int32, domainObject.StatusID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			// DivisionID is sent as Int16 to match its short? type and the smallint column read
			// back in the results.
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			// Paging values are passed through without checks; a null, zero or negative page
			// number or page size is left to the procedure.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			// SortBy goes to the procedure as given, so which values it accepts is decided there.
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}

		/// <summary>
		/// Maps the Db Name of a parameter to a BusinessEntity PropertyName.
		/// Used by <see cref="DataPortal"/> to do an autoFill of properties.
		/// using the GetStatisticalAnalysisSearch procedure.
		/// </summary>
		/// <param name="dbParameter">
		/// The name of the Db parameter.
		/// </param>
		/// <returns>
		/// The name of the BusinessEntity property.
		/// </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The cases must list exactly the parameters added above; the lookup is
			// case-sensitive, so "StatusID" would fall through and throw.
			switch (dbParameter)
			{
				case "statisticalAnalysisID":
					return "StatisticalAnalysisID";
				case "chartSetID":
					return "ChartSetID";
				case "chartDataID":
					return "ChartDataID";
				case "description":
					return "Description";
				case "statusID":
					return "StatusID";
				case "locationID":
					return "LocationID";
				case "divisionID":
					return "DivisionID";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
			}

			// A name not matched above means the command and this mapper have drifted apart.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
				GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
