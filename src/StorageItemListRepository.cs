/*
 * Runs storage item list queries, either the plain search or the wider report, and returns
 * StorageItemList entities. Each public method packs its arguments into an identity object whose
 * selection factory builds the GetStorageItemList or GetStorageItemListReport stored procedure
 * command. Both queries pass that factory to the base Find together with
 * GetStorageItemListFactory, which builds each entity from a row. A SqlException is rethrown by
 * HandleSqlException as a repository exception, with the selection factory mapping parameter names
 * for validation errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds the seventeen report filters passed from GetStorageItemListReport to its selection
    /// factory. Every value is optional, and the constructor stores it as given, null included.
    /// </summary>
    internal class GetStorageItemListReportSearchIdentity
    {
        
        /// <summary>
        /// Takes storageItemStateType and clientSampleNo last, so callers must follow this
        /// parameter order rather than the property order below. The repository passes its
        /// arguments in this order.
        /// </summary>
        public GetStorageItemListReportSearchIdentity(
        long? jobID,
        int? storageItemID,
        int? clientID,
        int? storageMaterialTypeID,
        string jobName,
        string storageItemName,
        string clientName,
        long? sampleID,
        string storageActionIDList,
        string asOfDate,
        bool? returnReport,
        int? locatonID,
        string fromDate,
        string toDate,
        bool? inStorage,
        string storageItemStateType,
        string clientSampleNo)
        {
            this.JobID = jobID; 
            this.StorageItemID = storageItemID; 
            this.ClientID = clientID; 
            this.StorageMaterialTypeID = storageMaterialTypeID; 
			this.JobName = jobName; 
			this.StorageItemName = storageItemName; 
			this.ClientName = clientName; 
            this.StorageItemStateType = storageItemStateType; 
			this.ClientSampleNo = clientSampleNo;     
            this.SampleID = sampleID;
            this.StorageActionIDList =  storageActionIDList;  
            this.AsOfDate = asOfDate;
            this.ReturnReport = returnReport;
            // The parameter spelled locatonID fills LocationID.
            this.LocationID = locatonID;
            this.FromDate = fromDate;
            this.ToDate = toDate;
            this.InStorage = inStorage;
        }

        public long? JobID { get; set; }
        public int? StorageItemID { get; set; }
	    public int? ClientID { get; set; }
	    public int? StorageMaterialTypeID { get; set; }
	    
	    public string JobName { get; set; }	    
        public string StorageItemName { get; set; }
	    public string ClientName { get; set; }	    
        public string StorageItemStateType { get; set; }
	    public string ClientSampleNo { get; set; }
        
        public long? SampleID { get; set; }
        public string StorageActionIDList { get; set; }  
        /// <summary>
        /// AsOfDate, FromDate and ToDate are strings, not DateTime. The text is sent unchanged as a
        /// String parameter, so its format must be one the procedure accepts.
        /// </summary>
        public string AsOfDate { get; set; }
        public bool? ReturnReport { get; set; }
        public int? LocationID { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public bool? InStorage { get; set; }
    }

    /// <summary>
    /// The eight filters for the plain search, with the same names and types as the first eight
    /// report filters.
    /// </summary>
    internal class GetStorageItemListSearchIdentity
    {
        public GetStorageItemListSearchIdentity(
        long? jobID,
        int? storageItemID,
        int? clientID,
        int? storageMaterialTypeID,
        string jobName,
        string storageItemName,
        string clientName,
        long? sampleID)        
        {
            this.JobID = jobID; 
            this.StorageItemID = storageItemID; 
            this.ClientID = clientID; 
            this.StorageMaterialTypeID = storageMaterialTypeID; 
			this.JobName = jobName; 
			this.StorageItemName = storageItemName; 
			this.ClientName = clientName;
            this.SampleID = sampleID;
        }

        public long? JobID { get; set; }
        public int? StorageItemID { get; set; }
	    public int? ClientID { get; set; }
	    public int? StorageMaterialTypeID { get; set; }
	    
	    public string JobName { get; set; }	    
        public string StorageItemName { get; set; }
	    public string ClientName { get; set; }
        public long? SampleID { get; set; }
    }  

    internal sealed class GetStorageListReportSearchSelectionFactory : ISelectionFactory<GetStorageItemListReportSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetStorageListReportSearchSelectionFactory() { }
             
        /// <summary>
        /// Adds one input parameter per identity property, seventeen in all, named as the procedure
        /// declares them. A null filter is handed over as null, with no default substituted here.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetStorageItemListReportSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStorageItemListReport");

            db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(dbCommand, "storageItemID", DbType.Int32, domainObject.StorageItemID);
			db.AddInParameter(dbCommand, "clientID", DbType.Int32, domainObject.ClientID);
			db.AddInParameter(dbCommand, "storageMaterialTypeID", DbType.Int32, domainObject.StorageMaterialTypeID);
			db.AddInParameter(dbCommand, "jobName", DbType.String, domainObject.JobName);
			db.AddInParameter(dbCommand, "storageItemName", DbType.String, domainObject.StorageItemName);
			db.AddInParameter(dbCommand, "clientName", DbType.String, domainObject.ClientName);
			db.AddInParameter(dbCommand, "sampleID", DbType.Int64, domainObject.SampleID);
            db.AddInParameter(dbCommand, "storageActionIDList", DbType.String, domainObject.StorageActionIDList);
            // Dates and the action ID list go as DbType.String, so any parsing or splitting of
            // them is left to the procedure.
            db.AddInParameter(dbCommand, "asOfDate", DbType.String, domainObject.AsOfDate);
            // ReturnReport and InStorage are bool? values and are sent as DbType.Boolean.
            db.AddInParameter(dbCommand, "returnReport", DbType.Boolean, domainObject.ReturnReport);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "fromDate", DbType.String, domainObject.FromDate);
            db.AddInParameter(dbCommand, "toDate", DbType.String, domainObject.ToDate);
            db.AddInParameter(dbCommand, "inStorage", DbType.Boolean, domainObject.InStorage);
            db.AddInParameter(dbCommand, "storageItemStateType", DbType.String, domainObject.StorageItemStateType);
            db.AddInParameter(dbCommand, "clientSampleNo", DbType.String, domainObject.ClientSampleNo);
            return dbCommand;
        }

        /// <summary>
        /// Recognises only locationID and returns it with its casing unchanged. Any other name
        /// throws ArgumentException carrying that name, so a validation error on another parameter
        /// comes out of HandleSqlException as ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "locationID")
            {
                return "locationID";
            }
            throw new ArgumentException(dbParameter);
        }
    }
    
    internal sealed class GetStorageItemListSearchSelectionFactory : ISelectionFactory<GetStorageItemListSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetStorageItemListSearchSelectionFactory() { }
       
        /// <summary>
        /// Adds the eight search parameters with the same names and DbTypes as the report factory's
        /// first eight.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetStorageItemListSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStorageItemList");

            db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(dbCommand, "storageItemID", DbType.Int32, domainObject.StorageItemID);
			db.AddInParameter(dbCommand, "clientID", DbType.Int32, domainObject.ClientID);
			db.AddInParameter(dbCommand, "storageMaterialTypeID", DbType.Int32, domainObject.StorageMaterialTypeID);
			db.AddInParameter(dbCommand, "jobName", DbType.String, domainObject.JobName);
			db.AddInParameter(dbCommand, "storageItemName", DbType.String, domainObject.StorageItemName);
			db.AddInParameter(dbCommand, "clientName", DbType.String, domainObject.ClientName);
			db.AddInParameter(dbCommand, "sampleID", DbType.Int64, domainObject.SampleID);
            return dbCommand;
        }

        /// <summary>
        /// Same mapping as the report factory: only locationID is accepted, and it is returned
        /// unchanged.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "locationID")
            {
                return "locationID";
            }
            throw new ArgumentException(dbParameter);
        }
    }
    
    /// <summary>
    /// Offers two queries and no add, remove or save methods.
    /// </summary>
    public sealed class StorageItemListRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.StorageItemList>
    {
        private string databaseName;

    #region Public Methods
        /// <summary>
        /// Passes the name to the base constructor and also keeps its own copy in databaseName.
        /// </summary>
        public StorageItemListRepository(string databaseName) : base(databaseName) 
        {
            this.databaseName = databaseName;
        }

        #region Gets        
        public 
        List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemList> 
        GetStorageItemList(long? jobID, int? storageItemID, int? clientID, int? storageMaterialTypeID, string jobName, string storageItemName, string clientName, long? sampleID)
        {
            ISelectionFactory<GetStorageItemListSearchIdentity> selectionFactory = 
                new GetStorageItemListSearchSelectionFactory();
            
            try
            {
                // The arguments go into the identity in constructor order, and a null filter stays
                // null.
                GetStorageItemListSearchIdentity identity = new GetStorageItemListSearchIdentity(jobID ,storageItemID ,clientID ,storageMaterialTypeID ,jobName ,storageItemName ,clientName ,sampleID);
                
                // The same row factory serves both queries, so the plain search procedure must
                // return the full column set that GetStorageItemListFactory reads, just as the
                // report does.
                return Find(selectionFactory, new GetStorageItemListFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemList>();
        }

        public
        List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemList>
        GetStorageItemListReport(
        long? jobID,
        int? storageItemID,
        int? clientID,
        int? storageMaterialTypeID,
        string jobName,
        string storageItemName,
        string clientName,
        long? sampleID,
        string storageActionIDList,
        string asOfDate,
        bool? returnReport,
        int? locationID,
        string fromDate,
        string toDate,
        bool? inStorage,
        string storageItemStateType,
        string clientSampleNo)
        {
            ISelectionFactory<GetStorageItemListReportSearchIdentity> selectionFactory =
                new GetStorageListReportSearchSelectionFactory();

            try
            {
                // The argument order must match the identity constructor exactly. Swapping two
                // string arguments such as fromDate and toDate would still compile but would send
                // each value under the other parameter's name.
                GetStorageItemListReportSearchIdentity identity = new GetStorageItemListReportSearchIdentity(jobID, storageItemID, clientID, storageMaterialTypeID, jobName, storageItemName, clientName, sampleID, storageActionIDList, asOfDate, returnReport, locationID, fromDate, toDate, inStorage, storageItemStateType, clientSampleNo);

                return Find(selectionFactory, new GetStorageItemListFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemList>();
        }

        #endregion
        
    #endregion

        #region Helpers
        
        /// <summary>
        /// Every path throws. In the validation state, the text before the first colon is mapped
        /// through the selection factory, so 'locationID:not found' gives property locationID with
        /// message 'not found'. The concurrency state becomes ConcurrencyViolationException, and
        /// everything else becomes RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // deal with user-defined exceptions from SQL Server rules
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // data validation
                        string[] message = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // concurrency violation
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // generic catch-all for SQL Server exceptions
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
