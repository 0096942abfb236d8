/*
 * Supports two ChartSet reads, a filtered and paged search and an XML batch call. Each is a
 * selection factory that builds the stored-procedure command, paired with a domain object factory
 * that turns each result row into a ChartSet. For the search, a GetChartSetSearchIdentity feeds
 * GetChartSetSearchSelectionFactory, which adds all seventeen filter and paging values as
 * parameters of GetChartSetSearch, and GetChartSetSearchFactory reads the rows. The XML path sends
 * one string to ProcessManyChartSetXML and ProcessManyChartSetXMLFactory reads the result. The two
 * row factories share most columns, but only the search reads RCount and only the XML factory
 * reads ActionRequired.
 */
using System;
using System.Text;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region Domain-specific classes

	#region GetChartSetSearch

	/// <summary>
	/// Maps one row of GetChartSetSearch to a new ChartSet. Every listed column, RCount included,
	/// must be present, because GetOrdinal throws IndexOutOfRangeException for a missing name. A
	/// NULL column, by contrast, just skips its assignment.
	/// </summary>
	internal class GetChartSetSearchFactory : IDomainObjectFactory<ChartSet>
	{
		/// <summary>
		/// Reads whatever row the reader is already positioned on and never calls Read, so the
		/// caller controls how far through the result set it goes.
		/// </summary>
		public ChartSet Construct(IDataReader reader)
		{
			ChartSet chartSet = new ChartSet();

            // RCount is read first as a 32-bit value. It belongs to the search result rather than
            // to a stored chart set, and the XML factory does not read it.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
                chartSet.RCount = reader.GetInt32(rCountOrdinal);

            // ChartSetID is one of two 64-bit reads, the other being ChartConfigurationID. Most
            // other IDs are 32-bit, and a SqlClient reader throws InvalidCastException rather than
            // converting if a column's width differs.
            int chartSetIDOrdinal = reader.GetOrdinal("ChartSetID");
            if (!reader.IsDBNull(chartSetIDOrdinal))
                chartSet.ChartSetID = reader.GetInt64(chartSetIDOrdinal);

            // ChartSetName and Description are plain strings, and a NULL leaves the property unset
            // rather than empty.
            int chartSetNameOrdinal = reader.GetOrdinal("ChartSetName");
            if (!reader.IsDBNull(chartSetNameOrdinal))
                chartSet.ChartSetName = reader.GetString(chartSetNameOrdinal);

            int descriptionOrdinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionOrdinal))
                chartSet.Description = reader.GetString(descriptionOrdinal);

            // SchemeID, ChartStatusID, StandardID, InstrumentID and AssessmentStatusID are all
            // 32-bit reads.
            int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(schemeIDOrdinal))
                chartSet.SchemeID = reader.GetInt32(schemeIDOrdinal);

            int chartStatusIDOrdinal = reader.GetOrdinal("ChartStatusID");
            if (!reader.IsDBNull(chartStatusIDOrdinal))
                chartSet.ChartStatusID = reader.GetInt32(chartStatusIDOrdinal);

            int standardIDOrdinal = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(standardIDOrdinal))
                chartSet.StandardID = reader.GetInt32(standardIDOrdinal);

            int instrumentIDOrdinal = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(instrumentIDOrdinal))
                chartSet.InstrumentID = reader.GetInt32(instrumentIDOrdinal);

            int assessmentStatusIDOrdinal = reader.GetOrdinal("AssessmentStatusID");
            if (!reader.IsDBNull(assessmentStatusIDOrdinal))
                chartSet.AssessmentStatusID = reader.GetInt32(assessmentStatusIDOrdinal);

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            // DivisionID is the only 16-bit column, matching the Int16 divisionID parameter of the
            // search command.
            if (!reader.IsDBNull(divisionIDOrdinal))
                chartSet.DivisionID = reader.GetInt16(divisionIDOrdinal);

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
                chartSet.LocationID = reader.GetInt32(locationIDOrdinal);

            // Active must come back as a bit column for GetBoolean to succeed.
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
                chartSet.Active = reader.GetBoolean(activeOrdinal);

            // ChartConfigurationID is the second 64-bit column, read with GetInt64 like
            // ChartSetID.
            int chartConfigurationIDOrdinal = reader.GetOrdinal("ChartConfigurationID");
            if (!reader.IsDBNull(chartConfigurationIDOrdinal))
                chartSet.ChartConfigurationID = reader.GetInt64(chartConfigurationIDOrdinal);

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                chartSet.Flags = reader.GetInt32(flagsOrdinal);

            // The audit columns are copied exactly as stored, with dates read through GetDateTime
            // and user names as strings.
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                chartSet.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                chartSet.CreatedBy = reader.GetString(createdByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                chartSet.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                chartSet.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            // LockedOn and LockedBy are read the same way as the audit pair, a date and a string,
            // and each stays unset when its column is NULL.
            int lockedOnOrdinal = reader.GetOrdinal("LockedOn");
            if (!reader.IsDBNull(lockedOnOrdinal))
                chartSet.LockedOn = reader.GetDateTime(lockedOnOrdinal);

            int lockedByOrdinal = reader.GetOrdinal("LockedBy");
            if (!reader.IsDBNull(lockedByOrdinal))
                chartSet.LockedBy = reader.GetString(lockedByOrdinal);
			
			// Returns the entity with only the non-NULL columns applied.
			return chartSet;
		}
	}

	/// <summary>
	/// Holds the filters and paging values for a chart set search. It carries StandardName, a text
	/// filter that has no matching column read back by GetChartSetSearchFactory.
	/// </summary>
	internal class GetChartSetSearchIdentity
	{
		/// <summary>
		/// Copies each argument onto its property without any checks, so null, empty or
		/// out-of-range values reach the procedure exactly as given.
		/// </summary>
		public GetChartSetSearchIdentity(
			Int64? chartSetID,
			String chartSetName,
			String description,
			String standardName,
			Int32? schemeID,
			Int32? chartStatusID,
			Int32? standardID,
			Int32? instrumentID,
			Int32? assessmentStatusID,
			Int16? divisionID,
			Int32? locationID,
			Boolean? active,
			Int64? chartConfigurationID,
			Int32? flags,
			Int32? currentPage,
			Int32? pageSize,
			String sortBy)
		{
			ChartSetID = chartSetID;
			ChartSetName = chartSetName;
			Description = description;
			StandardName = standardName;
			SchemeID = schemeID;
			ChartStatusID = chartStatusID;
			StandardID = standardID;
			InstrumentID = instrumentID;
			AssessmentStatusID = assessmentStatusID;
			DivisionID = divisionID;
			LocationID = locationID;
			Active = active;
			ChartConfigurationID = chartConfigurationID;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		
		public Int64? ChartSetID { get; set; }
		public String ChartSetName { get; set; }
		public String Description { get; set; }
		public String StandardName { get; set; }
		public Int32? SchemeID { get; set; }
		public Int32? ChartStatusID { get; set; }
		public Int32? StandardID { get; set; }
		public Int32? InstrumentID { get; set; }
		public Int32? AssessmentStatusID { get; set; }
		public Int16? DivisionID { get; set; }
		public Int32? LocationID { get; set; }
		public Boolean? Active { get; set; }
		public Int64? ChartConfigurationID { get; set; }
		public Int32? Flags { get; set; }
		public Int32? CurrentPage { get; set; }
		public Int32? PageSize { get; set; }
		public String SortBy { get; set; }
	}

	/// <summary>
	/// Builds the GetChartSetSearch command from a GetChartSetSearchIdentity. As the mapper, it
	/// turns parameter names from a validation error back into the identity's property names.
	/// </summary>
	internal sealed class GetChartSetSearchSelectionFactory : ISelectionFactory<GetChartSetSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, GetChartSetSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetChartSetSearch");
			
			// All seventeen parameters are added on every call, whether or not they are null.
			// Because a null Nullable boxes to null, an unset filter is sent as a null value
			// rather than left off the command.
			db.AddInParameter(dbCommand, "chartSetID", DbType.Int64, domainObject.ChartSetID);
			db.AddInParameter(dbCommand, "chartSetName", DbType.String, domainObject.ChartSetName);
			db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
			// standardName is a string filter typed DbType.String, like chartSetName, description
			// and sortBy. Its value comes only from the identity, never from a ChartSet.
			db.AddInParameter(dbCommand, "standardName", DbType.String, domainObject.StandardName);
			db.AddInParameter(dbCommand, "schemeID", DbType.Int32, domainObject.SchemeID);
			db.AddInParameter(dbCommand, "chartStatusID", DbType.Int32, domainObject.ChartStatusID);
			db.AddInParameter(dbCommand, "standardID", DbType.Int32, domainObject.StandardID);
			db.AddInParameter(dbCommand, "instrumentID", DbType.Int32, domainObject.InstrumentID);
			db.AddInParameter(dbCommand, "assessmentStatusID", DbType.Int32, domainObject.AssessmentStatusID);
			// divisionID is the only Int16 parameter, and chartSetID and chartConfigurationID are
			// the two Int64 ones.
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "chartConfigurationID", DbType.Int64, domainObject.ChartConfigurationID);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			// currentPage, pageSize and sortBy are passed through unchanged, and the procedure
			// alone decides how they page and order the rows.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps each parameter name added above to its property by capitalising the first letter,
		/// for example "chartStatusID" to "ChartStatusID". Any other name, including null, reaches
		/// the default and throws ArgumentException with the name as ParamName.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "chartSetID":
					return "ChartSetID";
				case "chartSetName":
					return "ChartSetName";
				case "description":
					return "Description";
				case "standardName":
					return "StandardName";
				case "schemeID":
					return "SchemeID";
				case "chartStatusID":
					return "ChartStatusID";
				case "standardID":
					return "StandardID";
				case "instrumentID":
					return "InstrumentID";
				case "assessmentStatusID":
					return "AssessmentStatusID";
				case "divisionID":
					return "DivisionID";
				case "locationID":
					return "LocationID";
				case "active":
					return "Active";
				case "chartConfigurationID":
					return "ChartConfigurationID";
				case "flags":
					return "Flags";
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

	#region ProcessManyChartSetXML

	/// <summary>
	/// Maps one row of ProcessManyChartSetXML to a new ChartSet. It reads the same columns as the
	/// search factory except RCount and adds ActionRequired, so that procedure's result must
	/// include ActionRequired but does not need RCount.
	/// </summary>
	internal class ProcessManyChartSetXMLFactory : IDomainObjectFactory<ChartSet>
	{
		/// <summary>
		/// Like the search factory, it reads only the current row and never advances the reader.
		/// </summary>
		public ChartSet Construct(IDataReader reader)
		{
			ChartSet chartSet = new ChartSet();

            int chartSetIDOrdinal = reader.GetOrdinal("ChartSetID");
            if (!reader.IsDBNull(chartSetIDOrdinal))
                chartSet.ChartSetID = reader.GetInt64(chartSetIDOrdinal);

            int chartSetNameOrdinal = reader.GetOrdinal("ChartSetName");
            if (!reader.IsDBNull(chartSetNameOrdinal))
                chartSet.ChartSetName = reader.GetString(chartSetNameOrdinal);

            int descriptionOrdinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionOrdinal))
                chartSet.Description = reader.GetString(descriptionOrdinal);

            int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(schemeIDOrdinal))
                chartSet.SchemeID = reader.GetInt32(schemeIDOrdinal);

            int chartStatusIDOrdinal = reader.GetOrdinal("ChartStatusID");
            if (!reader.IsDBNull(chartStatusIDOrdinal))
                chartSet.ChartStatusID = reader.GetInt32(chartStatusIDOrdinal);

            int standardIDOrdinal = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(standardIDOrdinal))
                chartSet.StandardID = reader.GetInt32(standardIDOrdinal);

            int instrumentIDOrdinal = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(instrumentIDOrdinal))
                chartSet.InstrumentID = reader.GetInt32(instrumentIDOrdinal);

            int assessmentStatusIDOrdinal = reader.GetOrdinal("AssessmentStatusID");
            if (!reader.IsDBNull(assessmentStatusIDOrdinal))
                chartSet.AssessmentStatusID = reader.GetInt32(assessmentStatusIDOrdinal);

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
                chartSet.DivisionID = reader.GetInt16(divisionIDOrdinal);

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
                chartSet.LocationID = reader.GetInt32(locationIDOrdinal);

            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
                chartSet.Active = reader.GetBoolean(activeOrdinal);

            int chartConfigurationIDOrdinal = reader.GetOrdinal("ChartConfigurationID");
            if (!reader.IsDBNull(chartConfigurationIDOrdinal))
                chartSet.ChartConfigurationID = reader.GetInt64(chartConfigurationIDOrdinal);

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                chartSet.Flags = reader.GetInt32(flagsOrdinal);

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                chartSet.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                chartSet.CreatedBy = reader.GetString(createdByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                chartSet.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                chartSet.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            // LockedOn and LockedBy use the same date and string reads as in the search factory.
            int lockedOnOrdinal = reader.GetOrdinal("LockedOn");
            if (!reader.IsDBNull(lockedOnOrdinal))
                chartSet.LockedOn = reader.GetDateTime(lockedOnOrdinal);

            int lockedByOrdinal = reader.GetOrdinal("LockedBy");
            if (!reader.IsDBNull(lockedByOrdinal))
                chartSet.LockedBy = reader.GetString(lockedByOrdinal);

            // ActionRequired is read as a string and is the last column this factory looks up. If
            // it is absent, GetOrdinal throws before the entity is returned.
            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredOrdinal))
                chartSet.ActionRequired = reader.GetString(actionRequiredOrdinal);
			
			return chartSet;
		}
	}

	/// <summary>
	/// Sends one XML string as the XML parameter of ProcessManyChartSetXML, typed DbType.String,
	/// with no other parameters.
	/// </summary>
	internal sealed class ProcessManyChartSetXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, String itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyChartSetXML");
			
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Accepts only "XML" and maps it to itself. Any other name throws ArgumentException with
		/// the name as the message.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if ( dbParameter == "XML" )
				return "XML";
			else
				throw new ArgumentException(dbParameter);
		}

		#endregion
	}
	#endregion

	#endregion
}
