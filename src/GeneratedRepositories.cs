/*
 * Builds the stored-procedure commands and row readers that a generic repository base uses to move
 * AssetClientContactToReport and AssetDetail records between SQL Server and business entities.
 * Command factories turn a key, a search identity, an XML string or an entity into an Enterprise
 * Library DbCommand with named parameters. Domain-object factories copy the reader's current row
 * into a new entity by column name. Every command factory also maps its procedure's parameter
 * names back to entity property names, and AssetDetailRepository hands the factory in use to
 * HandleSqlException so that a validation error raised in SQL can name the property it concerns.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    #region BraveNor.LIMS.DAL.DataAccess.GetAllFromAssetClientContactToReportSelectionFactory
    /// <summary>
    /// A factory class for selecting all BusinessEntity.AssetClientContactToReport records
    /// </summary>
    internal sealed class GetAllFromAssetClientContactToReportSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns the DbCommand that was constructed by GetAllFromAssetClientContactToReport
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="nullableIdentity">Not Used</param>
        /// <returns>The DbCommand</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity)
        {
            // The command carries no parameters, and the NullableIdentity argument is never read.
            // It is accepted only so the class fits ISelectionFactory<NullableIdentity>.
            return db.GetStoredProcCommand("GetAllFromAssetClientContactToReport");
        }

        /// <summary>
        /// Throws an ArgumentException because no parameters are supported for select queries
        /// </summary>
        /// <param name="dbParameter">The db parameter</param>
        /// <returns>n/a</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No name can resolve because the command has no parameters, so every call throws. The
            // message comes from the InvalidParameterName resource, formatted with the current
            // culture, and the rejected name becomes the exception's ParamName.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion

    #region BraveNor.LIMS.DAL.DataAccess.GetAssetClientContactToReportByAssetClientContactToReportIDFactory
    /// <summary>
    /// A factory class for constructing BusinessEntity.AssetClientContactToReport domain objects
    /// </summary>
    internal sealed class GetAssetClientContactToReportByAssetClientContactToReportIDFactory : IDomainObjectFactory<AssetClientContactToReport>
    {
        /// <summary>
        /// Constructs the domain object using a typed IDataReader
        /// </summary>
        /// <param name="reader">The IDataReader</param>
        /// <returns>the constructed domain entity BusinessEntities.AssetClientContactToReport</returns>
        public AssetClientContactToReport Construct(IDataReader reader)
        {
            // A fresh entity is built on each call from the row the reader is already on, and the
            // caller advances the reader. A column that is NULL is skipped, so that property keeps
            // whatever the AssetClientContactToReport constructor gave it.
            AssetClientContactToReport assetClientContactToReport = new AssetClientContactToReport();

			// Each column is found by name through GetOrdinal, which throws if the result set has
			// no such column. The procedure must therefore return every column read here under
			// these exact names, though their order does not matter.
			int AssetClientContactToReportIDOrdinal = reader.GetOrdinal("AssetClientContactToReportID");
			if(!reader.IsDBNull(AssetClientContactToReportIDOrdinal))
			{
				assetClientContactToReport.AssetClientContactToReportID = reader.GetInt32(AssetClientContactToReportIDOrdinal);
			}
			int BelongsToOrdinal = reader.GetOrdinal("BelongsTo");
			if(!reader.IsDBNull(BelongsToOrdinal))
			{
				assetClientContactToReport.BelongsTo = reader.GetString(BelongsToOrdinal);
			}
			int RecordIDOrdinal = reader.GetOrdinal("RecordID");
			if(!reader.IsDBNull(RecordIDOrdinal))
			{
				// RecordID is read with GetString, so the column must be character data even
				// though its name ends in ID. GetString does not convert numbers to text.
				assetClientContactToReport.RecordID = reader.GetString(RecordIDOrdinal);
			}
			int ClientContactIDOrdinal = reader.GetOrdinal("ClientContactID");
			if(!reader.IsDBNull(ClientContactIDOrdinal))
			{
				// ClientContactID and ReportID are read with GetInt32, so both columns must be
				// 32-bit integers. The typed getters do no widening or narrowing.
				assetClientContactToReport.ClientContactID = reader.GetInt32(ClientContactIDOrdinal);
			}
			int ReportIDOrdinal = reader.GetOrdinal("ReportID");
			if(!reader.IsDBNull(ReportIDOrdinal))
			{
				assetClientContactToReport.ReportID = reader.GetInt32(ReportIDOrdinal);
			}
			int SequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
			if(!reader.IsDBNull(SequenceNoOrdinal))
			{
				// GetInt16 expects a 16-bit value, so SequenceNo must come back as a smallint. An
				// int column here would fail with an invalid cast rather than being narrowed.
				assetClientContactToReport.SequenceNo = reader.GetInt16(SequenceNoOrdinal);
			}
			int ActiveOrdinal = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ActiveOrdinal))
			{
				// A NULL Active column leaves the property at the constructor's value rather than
				// forcing it to false.
				assetClientContactToReport.Active = reader.GetBoolean(ActiveOrdinal);
			}
			int FlagsOrdinal = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(FlagsOrdinal))
			{
				// Flags is copied as a plain Int32 with no interpretation of its bits here.
				assetClientContactToReport.Flags = reader.GetInt32(FlagsOrdinal);
			}
			int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(CreatedByOrdinal))
			{
				assetClientContactToReport.CreatedBy = reader.GetString(CreatedByOrdinal);
			}
			int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(CreatedOnOrdinal))
			{
				// The date columns are taken as the reader returns them, with no time-zone
				// adjustment in this method.
				assetClientContactToReport.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
			}
			int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(LastUpdatedByOrdinal))
			{
				assetClientContactToReport.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
			}
			int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(LastUpdatedOnOrdinal))
			{
				assetClientContactToReport.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
			}

            // The returned entity holds copied values and no reference to the reader, so the
            // caller may move to the next row and call Construct again.
            return assetClientContactToReport;
        }
    }
    #endregion

    #region BraveNor.LIMS.DAL.DataAccess.GetAssetClientContactToReportByAssetClientContactToReportIDSelectionFactory
    /// <summary>
    /// A factory class for selecting single BusinessEntity.AssetClientContactToReport records by AssetClientContactToReportID
    /// </summary>
    internal sealed class GetAssetClientContactToReportByAssetClientContactToReportIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns the DbCommand that was constructed by GetAssetClientContactToReportByAssetClientContactToReportID
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="AssetClientContactToReportID">AssetClientContactToReportID</param>
        /// <returns>The DbCommand</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int AssetClientContactToReportID)
        {
            // The key goes in as an Int32 parameter named AssetClientContactToReportID, which is
            // the same spelling the mapper below accepts.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetAssetClientContactToReportByAssetClientContactToReportID");
			db.AddInParameter(dbCommand, "AssetClientContactToReportID", DbType.Int32, AssetClientContactToReportID);

            return dbCommand;
        }

        /// <summary>
        /// Resolves a BusinessEntity.AssetClientContactToReport domain entity propert name from a parameter in the GetAssetClientContactToReportByAssetClientContactToReportID stored procedure
        /// </summary>
        /// <param name="dbParameter">The name of the parameter</param>
        /// <returns>the corresponding name of the BusinessEntity.AssetClientContactToReport domain entity attribute</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the single key parameter resolves, and the match is case-sensitive. A SQL error
            // naming the key in another case falls to the default branch and throws.
            switch (dbParameter)
            {
			case "AssetClientContactToReportID":
				return "AssetClientContactToReportID";
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    #endregion

    #region BraveNor.LIMS.DAL.DataAccess.GetAssetClientContactToReportSearchFactory
    /// <summary>
    /// A factory class for constructing BusinessEntity.AssetClientContactToReport domain objects
    /// </summary>
    internal class GetAssetClientContactToReportSearchFactory : IDomainObjectFactory<AssetClientContactToReport>
    {
        /// <summary>
        /// Constructs the domain object using a typed IDataReader
        /// </summary>
        /// <param name="reader">The IDataReader</param>
        /// <returns>the constructed domain entity BusinessEntities.AssetClientContactToReport</returns>
        public AssetClientContactToReport Construct(IDataReader reader)
        {
            // This is the same column-by-column copy as
            // GetAssetClientContactToReportByAssetClientContactToReportIDFactory, plus RCount. The
            // search procedure's result set must include RCount as well as every entity column, or
            // GetOrdinal throws.
            AssetClientContactToReport assetClientContactToReport = new AssetClientContactToReport();

            // RCount is read as Int32, and it is the only column here that the other two
            // AssetClientContactToReport factories in this file do not read.
            int RCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(RCountOrdinal))
            {
                assetClientContactToReport.RCount = reader.GetInt32(RCountOrdinal);
            }
			int AssetClientContactToReportIDOrdinal = reader.GetOrdinal("AssetClientContactToReportID");
			if(!reader.IsDBNull(AssetClientContactToReportIDOrdinal))
			{
				assetClientContactToReport.AssetClientContactToReportID = reader.GetInt32(AssetClientContactToReportIDOrdinal);
			}
			int BelongsToOrdinal = reader.GetOrdinal("BelongsTo");
			if(!reader.IsDBNull(BelongsToOrdinal))
			{
				assetClientContactToReport.BelongsTo = reader.GetString(BelongsToOrdinal);
			}
			int RecordIDOrdinal = reader.GetOrdinal("RecordID");
			if(!reader.IsDBNull(RecordIDOrdinal))
			{
				assetClientContactToReport.RecordID = reader.GetString(RecordIDOrdinal);
			}
			int ClientContactIDOrdinal = reader.GetOrdinal("ClientContactID");
			if(!reader.IsDBNull(ClientContactIDOrdinal))
			{
				assetClientContactToReport.ClientContactID = reader.GetInt32(ClientContactIDOrdinal);
			}
			int ReportIDOrdinal = reader.GetOrdinal("ReportID");
			if(!reader.IsDBNull(ReportIDOrdinal))
			{
				assetClientContactToReport.ReportID = reader.GetInt32(ReportIDOrdinal);
			}
			int SequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
			if(!reader.IsDBNull(SequenceNoOrdinal))
			{
				assetClientContactToReport.SequenceNo = reader.GetInt16(SequenceNoOrdinal);
			}
			int ActiveOrdinal = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ActiveOrdinal))
			{
				assetClientContactToReport.Active = reader.GetBoolean(ActiveOrdinal);
			}
			int FlagsOrdinal = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(FlagsOrdinal))
			{
				assetClientContactToReport.Flags = reader.GetInt32(FlagsOrdinal);
			}
			int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(CreatedByOrdinal))
			{
				assetClientContactToReport.CreatedBy = reader.GetString(CreatedByOrdinal);
			}
			int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(CreatedOnOrdinal))
			{
				assetClientContactToReport.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
			}
			int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(LastUpdatedByOrdinal))
			{
				assetClientContactToReport.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
			}
			int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(LastUpdatedOnOrdinal))
			{
				assetClientContactToReport.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
			}

            return assetClientContactToReport;
        }
    }
    #endregion

    #region BraveNor.LIMS.DAL.DataAccess.GetAssetClientContactToReportSearchIdentity
    /// <summary>
    /// An identity class for the GetAssetClientContactToReportSearch stored procedure
    /// </summary>
    internal class GetAssetClientContactToReportSearchIdentity
    { 
        /// <summary>
        /// Stores the nine search arguments unchanged. A null filter stays null, and no paging or
        /// sort value is checked or defaulted here, so any such rules live in the stored procedure.
        /// </summary>
        public GetAssetClientContactToReportSearchIdentity(int? assetClientContactToReportID, string belongsTo, string recordID, int? clientContactID, int? reportID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            this.AssetClientContactToReportID = assetClientContactToReportID;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.ClientContactID = clientContactID;
            this.ReportID = reportID;
            this.Active = active;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

		/// <summary>
		/// The properties stay settable, so a caller can adjust one identity, for example changing
		/// CurrentPage from 1 to 2, and reuse it for another search.
		/// </summary>
		public int? AssetClientContactToReportID { get; set; }
		public string BelongsTo { get; set; }
		public string RecordID { get; set; }
		public int? ClientContactID { get; set; }
		public int? ReportID { get; set; }
		public bool? Active { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
    }
    #endregion

    #region BraveNor.LIMS.DAL.DataAccess.GetAssetClientContactToReportSearchSelectionFactory
    /// <summary>
    /// A factory class for selecting BusinessEntity.AssetClientContactToReport records by GetAssetClientContactToReportSearchIdentity
    /// </summary>
    internal sealed class GetAssetClientContactToReportSearchSelectionFactory : ISelectionFactory<GetAssetClientContactToReportSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns the DbCommand that was constructed by GetAssetClientContactToReportSearch
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="domainObject">GetAssetClientContactToReportSearchIdentity</param>
        /// <returns>The DbCommand</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetAssetClientContactToReportSearchIdentity domainObject)
        {
            // Every search field is added even when it is null, so the procedure always receives
            // all nine parameters. How a null filter narrows the search is decided inside the
            // stored procedure.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetAssetClientContactToReportSearch");
			// Parameter names here start in lower case, unlike the key parameter of the by-ID
			// command. The mapper below uses the same lower-case spellings, so the two must be
			// changed together.
			db.AddInParameter(dbCommand, "assetClientContactToReportID", DbType.Int32, domainObject.AssetClientContactToReportID);
			db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
			db.AddInParameter(dbCommand, "recordID", DbType.String, domainObject.RecordID);
			db.AddInParameter(dbCommand, "clientContactID", DbType.Int32, domainObject.ClientContactID);
			db.AddInParameter(dbCommand, "reportID", DbType.Int32, domainObject.ReportID);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			// SortBy travels as a String parameter value like the other filters, and is not placed
			// into the command text by this method.
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Resolves a BusinessEntity.AssetClientContactToReport domain entity propert name from a parameter in the GetAssetClientContactToReportSearch stored procedure
        /// </summary>
        /// <param name="dbParameter">The name of the parameter</param>
        /// <returns>the corresponding name of the BusinessEntity.AssetClientContactToReport domain entity attribute</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each of the nine lower-case parameter names to its PascalCase counterpart. For
            // example, a validation error naming clientContactID resolves to ClientContactID,
            // while a name in any other case throws.
            switch (dbParameter)
            {
			case "assetClientContactToReportID":
				return "AssetClientContactToReportID";
			case "belongsTo":
				return "BelongsTo";
			case "recordID":
				return "RecordID";
			case "clientContactID":
				return "ClientContactID";
			case "reportID":
				return "ReportID";
			case "active":
				return "Active";
			case "currentPage":
				return "CurrentPage";
			case "pageSize":
				return "PageSize";
			case "sortBy":
				return "SortBy";
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    #endregion

    #region BraveNor.LIMS.DAL.DataAccess.ProcessManyAssetClientContactToReportXMLFactory
    /// <summary>
    /// A factory class for constructing BusinessEntity.AssetClientContactToReport domain objects
    /// </summary>
    internal class ProcessManyAssetClientContactToReportXMLFactory : IDomainObjectFactory<AssetClientContactToReport>
    {
        /// <summary>
        /// Constructs the domain object using a typed IDataReader
        /// </summary>
        /// <param name="reader">The IDataReader</param>
        /// <returns>the constructed domain entity BusinessEntities.AssetClientContactToReport</returns>
        public AssetClientContactToReport Construct(IDataReader reader)
        {
            // Reads the same twelve columns in the same way as the by-ID factory. Each row
            // returned by ProcessManyAssetClientContactToReportXML must carry all of them, even
            // though the procedure is driven by an XML argument rather than a key.
            AssetClientContactToReport assetClientContactToReport = new AssetClientContactToReport();

			int AssetClientContactToReportIDOrdinal = reader.GetOrdinal("AssetClientContactToReportID");
			if(!reader.IsDBNull(AssetClientContactToReportIDOrdinal))
			{
				assetClientContactToReport.AssetClientContactToReportID = reader.GetInt32(AssetClientContactToReportIDOrdinal);
			}
			int BelongsToOrdinal = reader.GetOrdinal("BelongsTo");
			if(!reader.IsDBNull(BelongsToOrdinal))
			{
				assetClientContactToReport.BelongsTo = reader.GetString(BelongsToOrdinal);
			}
			int RecordIDOrdinal = reader.GetOrdinal("RecordID");
			if(!reader.IsDBNull(RecordIDOrdinal))
			{
				assetClientContactToReport.RecordID = reader.GetString(RecordIDOrdinal);
			}
			int ClientContactIDOrdinal = reader.GetOrdinal("ClientContactID");
			if(!reader.IsDBNull(ClientContactIDOrdinal))
			{
				assetClientContactToReport.ClientContactID = reader.GetInt32(ClientContactIDOrdinal);
			}
			int ReportIDOrdinal = reader.GetOrdinal("ReportID");
			if(!reader.IsDBNull(ReportIDOrdinal))
			{
				assetClientContactToReport.ReportID = reader.GetInt32(ReportIDOrdinal);
			}
			int SequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
			if(!reader.IsDBNull(SequenceNoOrdinal))
			{
				assetClientContactToReport.SequenceNo = reader.GetInt16(SequenceNoOrdinal);
			}
			int ActiveOrdinal = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ActiveOrdinal))
			{
				assetClientContactToReport.Active = reader.GetBoolean(ActiveOrdinal);
			}
			int FlagsOrdinal = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(FlagsOrdinal))
			{
				assetClientContactToReport.Flags = reader.GetInt32(FlagsOrdinal);
			}
			int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(CreatedByOrdinal))
			{
				assetClientContactToReport.CreatedBy = reader.GetString(CreatedByOrdinal);
			}
			int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(CreatedOnOrdinal))
			{
				assetClientContactToReport.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
			}
			int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(LastUpdatedByOrdinal))
			{
				assetClientContactToReport.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
			}
			int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(LastUpdatedOnOrdinal))
			{
				assetClientContactToReport.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
			}

            return assetClientContactToReport;
        }
    }
    #endregion

    #region BraveNor.LIMS.DAL.DataAccess.ProcessManyAssetClientContactToReportXMLSelectionFactory
    /// <summary>
    /// A factory class for selecting BusinessEntity.AssetClientContactToReport records by string
    /// </summary>
    internal sealed class ProcessManyAssetClientContactToReportXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns the DbCommand that was constructed by ProcessManyAssetClientContactToReportXML
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="resultsXML">string</param>
        /// <returns>The DbCommand</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, string resultsXML)
        {
            // The whole XML document travels as one String parameter named XML. The text is passed
            // through as given, with no parsing or checking in this method.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyAssetClientContactToReportXML");
			db.AddInParameter(dbCommand, "XML", DbType.String, resultsXML);

            return dbCommand;
        }

        /// <summary>
        /// Resolves a BusinessEntity.AssetClientContactToReport domain entity propert name from a parameter in the ProcessManyAssetClientContactToReportXML stored procedure
        /// </summary>
        /// <param name="dbParameter">The name of the parameter</param>
        /// <returns>the corresponding name of the BusinessEntity.AssetClientContactToReport domain entity attribute</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the XML parameter resolves, so a validation error from this procedure can name
            // nothing else.
            switch (dbParameter)
            {
			case "XML":
				return "XML";
			default:
				// Unlike the other mappers, an unknown name throws an ArgumentException whose
				// message is the parameter name itself, with no resource text and no ParamName
				// set.
				throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion

    #region BraveNor.LIMS.DAL.DataAccess.AssetDetailDeleteFactory
    /// <summary>
    /// A factory class for deleting BusinessEntity.AssetDetail records by AssetDetailID
    /// </summary>
    internal sealed class AssetDetailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns the DbCommand that was constructed by DeleteAssetDetail
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="AssetDetailID">AssetDetailID</param>
        /// <returns>The DbCommand</returns>
        public System.Data.Common.DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int AssetDetailID)
        {
            // Deletes by key only, with a single Int32 parameter named AssetDetailID and no
            // concurrency value sent.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("DeleteAssetDetail");
			db.AddInParameter(dbCommand, "AssetDetailID", DbType.Int32, AssetDetailID);

            return dbCommand;
        }

        /// <summary>
        /// Resolves a BusinessEntity.AssetDetail domain entity propert name from a parameter in the DeleteAssetDetail stored procedure
        /// </summary>
        /// <param name="dbParameter">The name of the parameter</param>
        /// <returns>the corresponding name of the BusinessEntity.AssetDetail domain entity attribute</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The one accepted name matches the parameter added above exactly, including its
            // capital A.
            switch (dbParameter)
            {
			case "AssetDetailID":
				return "AssetDetailID";
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    #endregion

    #region BraveNor.LIMS.DAL.DataAccess.AssetDetailInsertFactory
    /// <summary>
    /// A factory class for inserting BusinessEntity.AssetDetail records
    /// </summary>
    internal sealed class AssetDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<AssetDetail>
    {
        /// <summary>
        /// Returns the DbCommand that was constructed by InsertAssetDetail
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="assetDetail">BusinessEntity.AssetDetail</param>
        /// <returns>The DbCommand</returns>
        public System.Data.Common.DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, AssetDetail assetDetail)
        {
            // Builds InsertAssetDetail with nineteen input parameters and then the assetDetailID
            // output. The key itself is never sent, because the procedure supplies it.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("InsertAssetDetail");
			// AssetID is added directly, without the null branch that the other inputs use.
			db.AddInParameter(dbCommand, "assetID", DbType.Int32, assetDetail.AssetID);
			// For each optional property, the null branch uses the AddInParameter overload that
			// takes no value, and the other branch passes the value. Either way the parameter is
			// present, so the procedure always sees the full set.
			if(assetDetail.ShipEmail == null)
			{
				db.AddInParameter(dbCommand, "shipEmail", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "shipEmail", DbType.String, assetDetail.ShipEmail);
			}
			if(assetDetail.ShipInternetAccess == null)
			{
				db.AddInParameter(dbCommand, "shipInternetAccess", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "shipInternetAccess", DbType.String, assetDetail.ShipInternetAccess);
			}
			if(assetDetail.HasDripSample == null)
			{
				db.AddInParameter(dbCommand, "hasDripSample", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "hasDripSample", DbType.Boolean, assetDetail.HasDripSample);
			}
			if(assetDetail.ISOFuelGrade == null)
			{
				db.AddInParameter(dbCommand, "iSOFuelGrade", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "iSOFuelGrade", DbType.String, assetDetail.ISOFuelGrade);
			}
			if(assetDetail.Superintendent == null)
			{
				db.AddInParameter(dbCommand, "superintendent", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "superintendent", DbType.String, assetDetail.Superintendent);
			}
			if(assetDetail.InvoicingClientID == null)
			{
				db.AddInParameter(dbCommand, "invoicingClientID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "invoicingClientID", DbType.Int32, assetDetail.InvoicingClientID);
			}
			if(assetDetail.FleetName == null)
			{
				db.AddInParameter(dbCommand, "fleetName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "fleetName", DbType.String, assetDetail.FleetName);
			}
			if(assetDetail.FleetManager == null)
			{
				db.AddInParameter(dbCommand, "fleetManager", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "fleetManager", DbType.String, assetDetail.FleetManager);
			}
			if(assetDetail.CompanyName == null)
			{
				db.AddInParameter(dbCommand, "companyName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "companyName", DbType.String, assetDetail.CompanyName);
			}
			if(assetDetail.InvoiceAddress == null)
			{
				db.AddInParameter(dbCommand, "invoiceAddress", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "invoiceAddress", DbType.String, assetDetail.InvoiceAddress);
			}
			if(assetDetail.ClientID == null)
			{
				// This parameter name is capitalised, unlike the rest. The mapper below accepts
				// both "ClientID" and "clientID".
				db.AddInParameter(dbCommand, "ClientID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "ClientID", DbType.Int32, assetDetail.ClientID);
			}
			if(assetDetail.LocationID == null)
			{
				db.AddInParameter(dbCommand, "locationID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "locationID", DbType.Int32, assetDetail.LocationID);
			}
			if(assetDetail.ManufacturerID == null)
			{
				db.AddInParameter(dbCommand, "manufacturerID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "manufacturerID", DbType.Int32, assetDetail.ManufacturerID);
			}
			if(assetDetail.ModelID == null)
			{
				db.AddInParameter(dbCommand, "modelID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "modelID", DbType.Int32, assetDetail.ModelID);
			}
			if(assetDetail.SerialNo == null)
			{
				db.AddInParameter(dbCommand, "serialNo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "serialNo", DbType.String, assetDetail.SerialNo);
			}
			if(assetDetail.SiteID == null)
			{
				db.AddInParameter(dbCommand, "siteID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "siteID", DbType.Int32, assetDetail.SiteID);
			}
			if(assetDetail.Operation == null)
			{
				db.AddInParameter(dbCommand, "operation", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "operation", DbType.String, assetDetail.Operation);
			}
			if(assetDetail.YearOfManufacturer == null)
			{
				// YearOfManufacturer is sent as Int16, so its value must fit a 16-bit integer.
				db.AddInParameter(dbCommand, "yearOfManufacturer", DbType.Int16);
			}
			else
			{
				db.AddInParameter(dbCommand, "yearOfManufacturer", DbType.Int16, assetDetail.YearOfManufacturer);
			}
			// This is the output parameter for the new key, sized 4 bytes to hold an Int32. It is
			// filled in by the procedure and read back by SetNewID.
			db.AddOutParameter(dbCommand, "assetDetailID", DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// Sets the new BusinessEntity.AssetDetail ID after a record has been inserted
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="command">The inserting DbCommand</param>
        /// <param name="assetDetail">BusinessEntity.AssetDetail</param>
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Data.Common.DbCommand command, AssetDetail assetDetail)
        {
			// Meaningful only after the insert command has executed, since the procedure writes
			// the output value during execution. The unboxing cast needs an Int32 there, so a
			// DBNull output would make it throw InvalidCastException.
			assetDetail.AssetDetailID = (int)db.GetParameterValue(command, "AssetDetailID");
        }

        /// <summary>
        /// Resolves a BusinessEntity.AssetDetail domain entity propert name from a parameter in the InsertAssetDetail stored procedure
        /// </summary>
        /// <param name="dbParameter">The name of the parameter</param>
        /// <returns>the corresponding name of the BusinessEntity.AssetDetail domain entity attribute</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Resolves the output key, every input name, and ClientID under two spellings. For
            // example, a validation error naming iSOFuelGrade resolves to ISOFuelGrade, while
            // ISOFuelGrade itself falls to the default branch and throws.
            switch (dbParameter)
            {
			case "assetDetailID":
				return "AssetDetailID";
			case "assetID":
				return "AssetID";
			case "shipEmail":
				return "ShipEmail";
			case "shipInternetAccess":
				return "ShipInternetAccess";
			case "hasDripSample":
				return "HasDripSample";
			case "iSOFuelGrade":
				return "ISOFuelGrade";
			case "superintendent":
				return "Superintendent";
			case "invoicingClientID":
				return "InvoicingClientID";
			case "fleetName":
				return "FleetName";
			case "fleetManager":
				return "FleetManager";
			case "companyName":
				return "CompanyName";
			case "invoiceAddress":
				return "InvoiceAddress";
			case "clientID":
				return "ClientID";
			case "locationID":
				return "LocationID";
			case "manufacturerID":
				return "ManufacturerID";
			case "modelID":
				return "ModelID";
			case "serialNo":
				return "SerialNo";
			case "siteID":
				return "SiteID";
			case "operation":
				return "Operation";
			case "yearOfManufacturer":
				return "YearOfManufacturer";
			case "ClientID":
				return "ClientID";
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    #endregion

    #region BraveNor.LIMS.DAL.DataAccess.AssetDetailRepository
    /// <summary>
    /// An implementation of the IRepository interface for managing BusinessEntities.AssetDetail objects
    /// </summary>
    public sealed class AssetDetailRepository : Repository<AssetDetail>
    {
        /// <summary>
        /// Constructs an instance of the repository AssetDetailRepository
        /// </summary>
        /// <param name="databaseName">The database name</param>
        public AssetDetailRepository(string databaseName) : base(databaseName)
        {
        }
        
        /// <summary>
        /// Implements the IRepostiory interface method "GetAllFromAssetDetail" to return multiple BusinessEntities.AssetDetail domain objects
        /// </summary>
        /// <returns>a list of BusinessEntities.AssetDetail</returns>
        public List<AssetDetail> GetAllFromAssetDetail()
        {
            // The selection factory is created before the try block so the catch block can still
            // hand it to HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromAssetDetailSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // A new NullableIdentity is passed only because Find takes an identity of the
                // selection factory's type. GetAllFromAssetDetail has no filter to give it.
                return this.Find(selectionFactory, new GetAllFromAssetDetailFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException ends in a throw on every path. Any SqlException therefore
                // surfaces as a repository exception, and the return below is not reached at run
                // time.
                HandleSqlException(ex, selectionFactory);
            }

            // This return exists because C# requires every path of a non-void method to return a
            // value. Callers get an error, not this empty list, when SQL fails.
            return new List<AssetDetail>();
        }
        
        /// <summary>
        /// Implements the IRepostiory interface method "GetAssetDetailByAssetDetailID" to return a single BusinessEntities.AssetDetail domain object
        /// </summary>
        /// <returns>BusinessEntities.AssetDetail</returns>
        public AssetDetail GetAssetDetailByAssetDetailID(int AssetDetailIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetAssetDetailByAssetDetailIDSelectionFactory();

            try
            {
                // The key is handed to FindOne unchanged, paired with the by-ID selection factory
                // and the matching row factory.
                return this.FindOne(selectionFactory, new GetAssetDetailByAssetDetailIDFactory(), AssetDetailIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // Not reached at run time, because the catch always throws. Callers never receive this
            // empty AssetDetail in place of an error.
            return new AssetDetail();
        }
        
        /// <summary>
        /// Implements the IRepostiory interface method "GetAssetDetailSearch" to return multiple BusinessEntities.AssetDetail domain objects
        /// </summary>
        /// <returns>a list of BusinessEntities.AssetDetail</returns>
        public List<AssetDetail> GetAssetDetailSearch(int? assetDetailID, int? assetID, string shipEmail, string shipInternetAccess, bool? hasDripSample, string iSOFuelGrade, string superintendent, int? invoicingClientID, string fleetName, string fleetManager, string companyName, string invoiceAddress, string assetName, string assetDescription, int? assetTypeID, short? divisionID, string assetNo, int? assetSubTypeID, int? flags, int? statusID, int? contractID, int? FleetID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetAssetDetailSearchIdentity> selectionFactory = new GetAssetDetailSearchSelectionFactory();

            try
            {
                // All twenty-five filter, paging and sort arguments are passed by position, so
                // their order must match the GetAssetDetailSearchIdentity constructor exactly.
                // Neighbours of the same type, such as fleetName and fleetManager or assetName and
                // assetDescription, would swap silently if reordered.
                GetAssetDetailSearchIdentity getAssetDetailSearchIdentity = new GetAssetDetailSearchIdentity(assetDetailID, assetID, shipEmail, shipInternetAccess, hasDripSample, iSOFuelGrade, superintendent, invoicingClientID, fleetName, fleetManager, companyName, invoiceAddress, assetName, assetDescription, assetTypeID, divisionID, assetNo, assetSubTypeID, flags, statusID, contractID, FleetID, currentPage, pageSize, sortBy);
                // The selection factory turns the identity into the command, and
                // GetAssetDetailSearchFactory builds one AssetDetail per returned row.
                return this.Find(selectionFactory, new GetAssetDetailSearchFactory(), getAssetDetailSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<AssetDetail>();
        }
        
        /// <summary>
        /// Implements the IRepostiory interface method "Add" to add a new BusinessEntities.AssetDetail record
        /// </summary>
        public void Add(AssetDetail assetDetail)
        {
            // Kept as the concrete AssetDetailInsertFactory type, so the same object serves both
            // as the insert factory for the base Add and as the name mapper in the catch.
            AssetDetailInsertFactory insertFactory = new AssetDetailInsertFactory();

            try
            {
                // This calls the inherited two-argument Add overload rather than recursing,
                // because overload resolution picks the signature that takes a factory and an
                // entity.
                this.Add(insertFactory, assetDetail);
            }
            catch (SqlException ex)
            {
                // This uses the insert factory as the mapper, so validation names raised by
                // InsertAssetDetail resolve to AssetDetail properties.
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Implements the IRepostiory interface method "Remove" to remove a BusinessEntities.AssetDetail records by AssetDetailID
        /// </summary>
        public void Remove(int AssetDetailID)
        {
            // The delete factory doubles as the mapper in the catch block, so a validation error
            // from DeleteAssetDetail can resolve only the AssetDetailID name.
            IDeleteFactory<int> deleteFactory = new AssetDetailDeleteFactory();

            try
            {
                // Resolves to the base two-argument Remove overload, not to this method, because
                // the argument list differs.
                this.Remove(deleteFactory, AssetDetailID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Implements the IRepostiory interface method "Save" to save changes of a BusinessEntities.AssetDetail record
        /// </summary>
        public void Save(AssetDetail assetDetail)
        {
            // AssetDetailUpdateFactory is passed to HandleSqlException in the catch, so it must
            // implement IDbToBusinessEntityNameMapper for this method to compile.
            AssetDetailUpdateFactory updateFactory = new AssetDetailUpdateFactory();

            try
            {
                // Resolves to the inherited two-argument Save overload rather than to this method.
                this.Save(updateFactory, assetDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

		/// <summary>
		/// Implements the IRepository interface method "GetManyAssetDetailByFieldIDs" to return multiple BusinessEntities.AssetDetail domain objects
		/// </summary>
		/// <returns>a list of BusinessEntities.AssetDetail</returns>
		public List<AssetDetail> GetManyAssetDetailByFieldIDs(string strXML, string searchField)
		{
			// Neither the selection factory nor the identity carries AssetDetail in its name. What
			// ties this call to AssetDetail is the procedure name passed as text and
			// GetManyAssetDetailByFieldIDsFactory.
			ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

			try
			{
				// strXML and searchField go in unchanged, followed by the procedure name and an
				// empty string as the remaining two constructor arguments. Nothing in this method
				// checks the XML or the field name.
				GetManyByIDSSearchIdentity getManyByIDSSearchIdentity = new GetManyByIDSSearchIdentity(strXML, searchField, "GetManyAssetDetailByFieldIDs", "");
				return this.Find(selectionFactory, new GetManyAssetDetailByFieldIDsFactory(), getManyByIDSSearchIdentity);
			}
			catch (SqlException ex)
			{
				// Here the mapper is GetManyByIDSSelectionFactory, so validation names are
				// resolved by that factory's own mapping rather than by an AssetDetail mapper.
				HandleSqlException(ex, selectionFactory);
			}

			return new List<AssetDetail>();
		}
        #region IRepository Members

        /// <summary>
        /// A private method used to translate sql exception based upon the exception number and state
        /// </summary>
        /// <param name="ex">The SqlException</param>
        /// <param name="mapper">The object which maps database parameters to BusinessEntity properties</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors with a recognised state become specific exceptions. Any
            // other error number or state falls through to RepositoryFailureException, so this
            // method never returns normally.
            switch (ex.Number)
            {
                case SQLServer.ErrorCodes.SqlUserRaisedError:
                    switch (ex.State)
                    {
                        case SQLServer.ErrorCodes.ValidationError:
                            // A validation error's first message is expected in the form
                            // name:text. For example, "shipEmail:Too long" passed with the insert
                            // factory becomes property ShipEmail and message "Too long", and text
                            // after a second colon is not used.
                            string[] errorMessageParts = ex.Errors[0].Message.Split(':');
                            // If the mapper does not recognise the name, its ArgumentException
                            // propagates in place of the RepositoryValidationException. The
                            // original SqlException is kept as the inner exception.
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessageParts[0]), errorMessageParts[1], ex);
                        case SQLServer.ErrorCodes.ConcurrencyViolationError:
                            // The concurrency case keeps the full SqlException message and wraps
                            // the original exception as the inner exception.
                            throw new ConcurrencyViolationException(ex.Message, ex);
                    }

                    // The break leaves the outer switch, so a user-raised error with any other
                    // state still reaches the failure throw below.
                    break;
            }

            // Fallback for every other SqlException, which wraps the original exception with no
            // translation.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }

    #endregion

}
