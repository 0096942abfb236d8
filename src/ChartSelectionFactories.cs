/*
 * Builds the stored-procedure commands for chart reads and translates their parameter names back
 * into property names. Each selection factory pairs ConstructSelectCommand, which names one
 * procedure and adds its inputs from the repository's argument, with
 * MapDbParameterToBusinessEntityProperty. ChartRepository.HandleSqlException calls that mapper
 * when a validation error names a parameter. GetChartSearchIdentity bundles the fourteen optional
 * search arguments into the single value the search factory takes.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetAllFromChart

	/// <summary>
	/// Selects every chart through the GetAllFromChart procedure, which is given no parameters.
	/// </summary>
	internal sealed class GetAllFromChartSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		/// <summary>
		/// domainObject is never read, and the command is returned without any parameters.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetAllFromChart");



			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// The switch has no cases, so every name, null included, reaches the default and throws
		/// ArgumentException. A validation error raised by this procedure therefore surfaces as
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				default:
					throw new ArgumentException(
										String.Format(
											CultureInfo.CurrentCulture,
											GenericResources.InvalidParameterName),
										dbParameter);
			}
		}

		#endregion
	}
	#endregion

	#region GetChartByChartID
	internal sealed class GetChartByChartIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, Int64 ChartIDField)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetChartByChartID");
			
			// ChartIDField must match the procedure's parameter name, and it is also the only name
			// the mapper below accepts.
			db.AddInParameter(dbCommand, "ChartIDField", DbType.Int64, ChartIDField);

			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Maps ChartIDField to itself rather than to ChartID. Any other name throws
			// ArgumentException whose message is the name itself, because the one-argument
			// constructor takes a message, not a parameter name.
			if ( dbParameter == "ChartIDField" )
				return "ChartIDField";
			else
				throw new ArgumentException(dbParameter);
		}

		#endregion
	}
	#endregion

	#region GetChartSearch

	/// <summary>
	/// Carries the search filters and paging values from ChartRepository.GetChartSearch to the
	/// selection factory. A null member means that value was not supplied.
	/// </summary>
	internal class GetChartSearchIdentity
	{
		public GetChartSearchIdentity(
			Int64? chartID,
			Int64? chartDataID,
			Int64? chartSetID,
			String name,
			Int32? chartTypeID,
			Int32? sequence,
			Int16? divisionID,
			Int32? locationID,
			Boolean? active,
			Int32? flags,
			Int32? dataSourceID,
			Int32? currentPage,
			Int32? pageSize,
			String sortBy)
		{
			ChartID = chartID;
			ChartDataID = chartDataID;
			ChartSetID = chartSetID;
			Name = name;
			ChartTypeID = chartTypeID;
			Sequence = sequence;
			DivisionID = divisionID;
			LocationID = locationID;
			Active = active;
			Flags = flags;
			DataSourceID = dataSourceID;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		
		public Int64? ChartID { get; set; }
		public Int64? ChartDataID { get; set; }
		public Int64? ChartSetID { get; set; }
		public String Name { get; set; }
		public Int32? ChartTypeID { get; set; }
		public Int32? Sequence { get; set; }
		public Int16? DivisionID { get; set; }
		public Int32? LocationID { get; set; }
		public Boolean? Active { get; set; }
		public Int32? Flags { get; set; }
		public Int32? DataSourceID { get; set; }
		public Int32? CurrentPage { get; set; }
		public Int32? PageSize { get; set; }
		public String SortBy { get; set; }
	}

	internal sealed class GetChartSearchSelectionFactory : ISelectionFactory<GetChartSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, GetChartSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetChartSearch");
			
			// Every filter is added even when null, and a null Nullable boxes to null. The names
			// used here are exactly the strings the mapper below accepts, so a new parameter needs
			// a matching case there.
			db.AddInParameter(dbCommand, "chartID", DbType.Int64, domainObject.ChartID);
			db.AddInParameter(dbCommand, "chartDataID", DbType.Int64, domainObject.ChartDataID);
			db.AddInParameter(dbCommand, "chartSetID", DbType.Int64, domainObject.ChartSetID);
			db.AddInParameter(dbCommand, "name", DbType.String, domainObject.Name);
			db.AddInParameter(dbCommand, "chartTypeID", DbType.Int32, domainObject.ChartTypeID);
			db.AddInParameter(dbCommand, "sequence", DbType.Int32, domainObject.Sequence);
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "dataSourceID", DbType.Int32, domainObject.DataSourceID);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps each camel-case parameter name to its capitalised property name, for example
		/// "divisionID" to "DivisionID". currentPage, pageSize and sortBy map to the identity's
		/// paging members, and unknown names throw ArgumentException with the name as ParamName.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "chartID":
					return "ChartID";
				case "chartDataID":
					return "ChartDataID";
				case "chartSetID":
					return "ChartSetID";
				case "name":
					return "Name";
				case "chartTypeID":
					return "ChartTypeID";
				case "sequence":
					return "Sequence";
				case "divisionID":
					return "DivisionID";
				case "locationID":
					return "LocationID";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "dataSourceID":
					return "DataSourceID";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(
										String.Format(
											CultureInfo.CurrentCulture,
											GenericResources.InvalidParameterName),
										dbParameter);
			}
		}

		#endregion
	}
	#endregion

	#region ProcessManyChartXML

	/// <summary>
	/// Sends one XML string to the ProcessManyChartXML procedure as the XML parameter, typed
	/// DbType.String. The rows it returns are mapped by ProcessManyChartXMLFactory.
	/// </summary>
	internal sealed class ProcessManyChartXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, String itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyChartXML");
			
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Accepts only "XML" and maps it to itself. Anything else throws ArgumentException
			// with the name as the message.
			if ( dbParameter == "XML" )
				return "XML";
			else
				throw new ArgumentException(dbParameter);
		}

		#endregion
	}
	#endregion
}
