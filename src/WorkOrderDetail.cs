namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data.Common;
    using System.Data.SqlTypes;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// A factory that contains methods used to popolate a new WorkOrderDetail instance from
    /// a GetWorkOrderDetailSearch selection command.
    /// </summary>
    internal class GetWorkOrderDetailSearchFactory : IDomainObjectFactory<WorkOrderDetail>
    {
#pragma warning disable 1591
        /// <summary>
        /// Builds one WorkOrderDetail from the reader's current row. The caller moves the reader;
        /// this method never calls Read. Every column named below must be in the result set of
        /// GetWorkOrderDetailSearch, because GetOrdinal throws IndexOutOfRangeException for a
        /// missing name instead of returning a default. Renaming or dropping a column in the
        /// procedure breaks every search, even when that column is NULL.
        /// </summary>
        public WorkOrderDetail Construct(IDataReader reader)
        {
            // Each property keeps the value this constructor gives it when its column is NULL, so
            // NULL and the type's default look the same to callers.
            WorkOrderDetail workOrderDetail = new WorkOrderDetail();
            
            // RCount is read from each row like any other column. The procedure must return it on
            // every row, or GetOrdinal throws.
            int iRCount = reader.GetOrdinal(@"RCount");
            if (!reader.IsDBNull(iRCount))
                workOrderDetail.RCount = reader.GetInt32(iRCount);
            // The typed getters need the column's exact provider type. GetInt32 on a bigint or
            // smallint column, or GetDecimal on a float column, throws InvalidCastException rather
            // than converting. A change to a column type in the procedure must be matched here.
            int iWorkOrderDetailID = reader.GetOrdinal(@"WorkOrderDetailID");
            if (!reader.IsDBNull(iWorkOrderDetailID))
                workOrderDetail.WorkOrderDetailID = reader.GetInt32(iWorkOrderDetailID);
            int iWorkOrderID = reader.GetOrdinal(@"WorkOrderID");
            if (!reader.IsDBNull(iWorkOrderID))
                workOrderDetail.WorkOrderID = reader.GetInt32(iWorkOrderID);
            int iCost = reader.GetOrdinal(@"Cost");
            if (!reader.IsDBNull(iCost))
                workOrderDetail.Cost = reader.GetDecimal(iCost);
            int iCurrencyID = reader.GetOrdinal(@"CurrencyID");
            if (!reader.IsDBNull(iCurrencyID))
                workOrderDetail.CurrencyID = reader.GetInt32(iCurrencyID);
            int iStatusID = reader.GetOrdinal(@"StatusID");
            if (!reader.IsDBNull(iStatusID))
                workOrderDetail.StatusID = reader.GetInt32(iStatusID);
            int iBelongsTo = reader.GetOrdinal(@"BelongsTo");
            // GetString throws on a non-string column type, so BelongsTo and the other text fields
            // must stay character types in the result set.
            if (!reader.IsDBNull(iBelongsTo))
                workOrderDetail.BelongsTo = reader.GetString(iBelongsTo);
            int iRecordID = reader.GetOrdinal(@"RecordID");
            if (!reader.IsDBNull(iRecordID))
                workOrderDetail.RecordID = reader.GetString(iRecordID);
            int iDescription = reader.GetOrdinal(@"Description");
            if (!reader.IsDBNull(iDescription))
                workOrderDetail.Description = reader.GetString(iDescription);
            int iCreatedOn = reader.GetOrdinal(@"CreatedOn");
            // GetDateTime returns the stored value unchanged, with Kind left unspecified. Any time
            // zone meaning comes from the database, not from this code.
            if (!reader.IsDBNull(iCreatedOn))
                workOrderDetail.CreatedOn = reader.GetDateTime(iCreatedOn);
            int iCreatedBy = reader.GetOrdinal(@"CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
                workOrderDetail.CreatedBy = reader.GetString(iCreatedBy);
            int iLastUpdatedOn = reader.GetOrdinal(@"LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
                workOrderDetail.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            int iLastUpdatedBy = reader.GetOrdinal(@"LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
                workOrderDetail.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            int iPerformedBy = reader.GetOrdinal(@"PerformedBy");
            if (!reader.IsDBNull(iPerformedBy))
                workOrderDetail.PerformedBy = reader.GetString(iPerformedBy);
            int iPerformedOn = reader.GetOrdinal(@"PerformedOn");
            if (!reader.IsDBNull(iPerformedOn))
                workOrderDetail.PerformedOn = reader.GetDateTime(iPerformedOn);
            int iActive = reader.GetOrdinal(@"Active");
            // Active must come back as a bit column; GetBoolean does not convert an int 0 or 1.
            if (!reader.IsDBNull(iActive))
                workOrderDetail.Active = reader.GetBoolean(iActive);
            int iFlags = reader.GetOrdinal(@"Flags");
            if (!reader.IsDBNull(iFlags))
                workOrderDetail.Flags = reader.GetInt32(iFlags);
            int iPONumber = reader.GetOrdinal(@"PONumber");
            if (!reader.IsDBNull(iPONumber))
                workOrderDetail.PONumber = reader.GetString(iPONumber);
            int iPartID = reader.GetOrdinal(@"PartID");
            if (!reader.IsDBNull(iPartID))
                workOrderDetail.PartID = reader.GetInt32(iPartID);
            int iCancelledOn = reader.GetOrdinal(@"CancelledOn");
            if (!reader.IsDBNull(iCancelledOn))
                workOrderDetail.CancelledOn = reader.GetDateTime(iCancelledOn);
            int iCancelledBy = reader.GetOrdinal(@"CancelledBy");
            if (!reader.IsDBNull(iCancelledBy))
                workOrderDetail.CancelledBy = reader.GetString(iCancelledBy);
            int iReceivedBy = reader.GetOrdinal(@"ReceivedBy");
            if (!reader.IsDBNull(iReceivedBy))
                workOrderDetail.ReceivedBy = reader.GetString(iReceivedBy);
            int iReceivedOn = reader.GetOrdinal(@"ReceivedOn");
            if (!reader.IsDBNull(iReceivedOn))
                workOrderDetail.ReceivedOn = reader.GetDateTime(iReceivedOn);
            int iType = reader.GetOrdinal(@"Type");
            if (!reader.IsDBNull(iType))
                workOrderDetail.Type = reader.GetString(iType);
            int iPOAmount = reader.GetOrdinal(@"POAmount");
            if (!reader.IsDBNull(iPOAmount))
                workOrderDetail.POAmount = reader.GetDecimal(iPOAmount);
            int iPOType = reader.GetOrdinal(@"POType");
            if (!reader.IsDBNull(iPOType))
                workOrderDetail.POType = reader.GetString(iPOType);
            int iAffectedMethods = reader.GetOrdinal(@"AffectedMethods");
            if (!reader.IsDBNull(iAffectedMethods))
                workOrderDetail.AffectedMethods = reader.GetString(iAffectedMethods);
            int iTaskToPerform = reader.GetOrdinal(@"TaskToPerform");
            if (!reader.IsDBNull(iTaskToPerform))
                workOrderDetail.TaskToPerform = reader.GetString(iTaskToPerform);
            int iAssignedTo = reader.GetOrdinal(@"AssignedTo");
            if (!reader.IsDBNull(iAssignedTo))
                workOrderDetail.AssignedTo = reader.GetString(iAssignedTo);
            int iAssignedBy = reader.GetOrdinal(@"AssignedBy");
            if (!reader.IsDBNull(iAssignedBy))
                workOrderDetail.AssignedBy = reader.GetString(iAssignedBy);
            int iAssignedOn = reader.GetOrdinal(@"AssignedOn");
            if (!reader.IsDBNull(iAssignedOn))
                workOrderDetail.AssignedOn = reader.GetDateTime(iAssignedOn);
            int iProblem = reader.GetOrdinal(@"Problem");
            if (!reader.IsDBNull(iProblem))
                workOrderDetail.Problem = reader.GetString(iProblem);
            int iAction = reader.GetOrdinal(@"Action");
            if (!reader.IsDBNull(iAction))
                workOrderDetail.Action = reader.GetString(iAction);
            int iTaskCategory = reader.GetOrdinal(@"TaskCategory");
            // This factory reads no ActionRequired column, so search results leave ActionRequired
            // at its default, while results from ProcessManyWorkOrderDetailXML fill it in.
            if (!reader.IsDBNull(iTaskCategory))
                workOrderDetail.TaskCategory = reader.GetString(iTaskCategory);

            return workOrderDetail;
        }
#pragma warning restore 1591
    }

    /// <summary>
    /// Identifies a Selection for the <see cref="GetWorkOrderDetailSearchFactory"/>.
    /// </summary>
    internal class GetWorkOrderDetailSearchIdentity
    {
        
        /// <summary>
        /// Constructor for exposing a default object identity.
        /// </summary>
        public GetWorkOrderDetailSearchIdentity(Nullable<int> workOrderID, Nullable<decimal> cost, Nullable<int> currencyID, Nullable<int> statusID, string belongsTo, string recordID, string description, string performedBy, Nullable<bool> active, Nullable<int> flags, string pONumber, Nullable<int> partID, string type, Nullable<decimal> pOAmount, string pOType, string affectedMethods, string taskToPerform, string assignedTo, string assignedBy, string problem, string action, string taskCategory, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            // The constructor copies its 25 arguments by position. Many neighbouring parameters
            // share a type, such as the strings from belongsTo to taskCategory. A caller that
            // swaps two of them still compiles and silently filters on the wrong column, so
            // callers must keep this exact order.
            WorkOrderID = workOrderID;
            Cost = cost;
            CurrencyID = currencyID;
            StatusID = statusID;
            BelongsTo = belongsTo;
            RecordID = recordID;
            Description = description;
            PerformedBy = performedBy;
            Active = active;
            Flags = flags;
            PONumber = pONumber;
            PartID = partID;
            Type = type;
            POAmount = pOAmount;
            POType = pOType;
            AffectedMethods = affectedMethods;
            TaskToPerform = taskToPerform;
            AssignedTo = assignedTo;
            AssignedBy = assignedBy;
            Problem = problem;
            Action = action;
            TaskCategory = taskCategory;
            // CurrentPage, PageSize and SortBy only travel to the procedure; this class applies no
            // range or default to them. Null, zero or negative values reach the procedure
            // unchanged.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public Nullable<int> WorkOrderID { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public Nullable<decimal> Cost { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public Nullable<int> CurrencyID { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public Nullable<int> StatusID { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string BelongsTo { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string RecordID { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string PerformedBy { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public Nullable<bool> Active { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public Nullable<int> Flags { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string PONumber { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public Nullable<int> PartID { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public Nullable<decimal> POAmount { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string POType { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string AffectedMethods { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string TaskToPerform { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string AssignedTo { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string AssignedBy { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string Problem { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string Action { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string TaskCategory { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public Nullable<int> CurrentPage { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public Nullable<int> PageSize { get; set; }
        /// <summary>
        /// A property used to filter the dynamic selection results.
        /// </summary>
        public string SortBy { get; set; }
    }

    /// <summary>
    /// A class that generates a selection command for a <see cref="GetWorkOrderDetailSearchIdentity"/> object.
    /// </summary>
    internal sealed class GetWorkOrderDetailSearchSelectionFactory : ISelectionFactory<GetWorkOrderDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
        public GetWorkOrderDetailSearchSelectionFactory()
        {
        }
        /// <summary>
        /// Constructs a parameterized select command to select WorkOrderDetail objects.
        /// </summary>
        /// <param name="db">Database Object associated with the target of the selection.</param>
        /// <param name="domainObject">Object that identifies the target of the selection.</param> 
        /// <returns>Select command constructed for selecting WorkOrderDetail object.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetWorkOrderDetailSearchIdentity domainObject)
        {
            // The procedure name and each parameter name below must match the stored procedure's
            // definition. The names are only checked when the command runs.
            DbCommand dbCommand = db.GetStoredProcCommand(@"GetWorkOrderDetailSearch");
            
            // A null Nullable filter is passed through as is, and the procedure decides whether a
            // null filter means "match all".
            db.AddInParameter(dbCommand, @"workOrderID", DbType.Int32, domainObject.WorkOrderID);
            // Cost and POAmount are sent as DbType.Decimal with no precision or scale set here.
            // Any rounding to the column's scale happens on the database side.
            db.AddInParameter(dbCommand, @"cost", DbType.Decimal, domainObject.Cost);
            db.AddInParameter(dbCommand, @"currencyID", DbType.Int32, domainObject.CurrencyID);
            db.AddInParameter(dbCommand, @"statusID", DbType.Int32, domainObject.StatusID);
            // String filters are sent as DbType.String, which is Unicode, with no size set. The
            // procedure's parameter length decides any truncation.
            db.AddInParameter(dbCommand, @"belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(dbCommand, @"recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(dbCommand, @"description", DbType.String, domainObject.Description);
            db.AddInParameter(dbCommand, @"performedBy", DbType.String, domainObject.PerformedBy);
            db.AddInParameter(dbCommand, @"active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, @"flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, @"pONumber", DbType.String, domainObject.PONumber);
            db.AddInParameter(dbCommand, @"partID", DbType.Int32, domainObject.PartID);
            db.AddInParameter(dbCommand, @"type", DbType.String, domainObject.Type);
            db.AddInParameter(dbCommand, @"pOAmount", DbType.Decimal, domainObject.POAmount);
            db.AddInParameter(dbCommand, @"pOType", DbType.String, domainObject.POType);
            db.AddInParameter(dbCommand, @"affectedMethods", DbType.String, domainObject.AffectedMethods);
            db.AddInParameter(dbCommand, @"taskToPerform", DbType.String, domainObject.TaskToPerform);
            db.AddInParameter(dbCommand, @"assignedTo", DbType.String, domainObject.AssignedTo);
            db.AddInParameter(dbCommand, @"assignedBy", DbType.String, domainObject.AssignedBy);
            db.AddInParameter(dbCommand, @"problem", DbType.String, domainObject.Problem);
            db.AddInParameter(dbCommand, @"action", DbType.String, domainObject.Action);
            db.AddInParameter(dbCommand, @"taskCategory", DbType.String, domainObject.TaskCategory);
            // The paging values are sent in the same call as the filters, so one round trip
            // returns one page.
            db.AddInParameter(dbCommand, @"currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, @"pageSize", DbType.Int32, domainObject.PageSize);
            // SortBy is passed as a plain parameter value. How it affects ordering is decided
            // inside the procedure.
            db.AddInParameter(dbCommand, @"sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Maps database parameters to business entity properties.
        /// </summary>
        /// <param name="dbParameter">Database Parameter being mapped to a business entity property.</param>
        /// <returns>Returns the name of the property mapped from the specified database parameter name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The case labels must match the parameter names in ConstructSelectCommand exactly,
            // including case, because a C# string switch compares ordinally. A parameter added
            // there without a case here reaches the default branch and throws.
            switch (dbParameter)
            {
                case @"workOrderID":
                    return @"WorkOrderID";
                case @"cost":
                    return @"Cost";
                case @"currencyID":
                    return @"CurrencyID";
                case @"statusID":
                    return @"StatusID";
                case @"belongsTo":
                    return @"BelongsTo";
                case @"recordID":
                    return @"RecordID";
                case @"description":
                    return @"Description";
                case @"performedBy":
                    return @"PerformedBy";
                case @"active":
                    return @"Active";
                case @"flags":
                    return @"Flags";
                case @"pONumber":
                    return @"PONumber";
                case @"partID":
                    return @"PartID";
                case @"type":
                    return @"Type";
                case @"pOAmount":
                    return @"POAmount";
                case @"pOType":
                    return @"POType";
                case @"affectedMethods":
                    return @"AffectedMethods";
                case @"taskToPerform":
                    return @"TaskToPerform";
                case @"assignedTo":
                    return @"AssignedTo";
                case @"assignedBy":
                    return @"AssignedBy";
                case @"problem":
                    return @"Problem";
                case @"action":
                    return @"Action";
                case @"taskCategory":
                    return @"TaskCategory";
                case @"currentPage":
                    return @"CurrentPage";
                case @"pageSize":
                    return @"PageSize";
                case @"sortBy":
                    return @"SortBy";
                default:
                    // Any unknown name throws ArgumentException with dbParameter as the parameter
                    // name. The resource message gets no format arguments, so it must contain no
                    // placeholders, or string.Format throws FormatException.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] { }), dbParameter);
            }
        }
    }
 
    /// <summary>
    /// A factory that contains methods used to popolate a new WorkOrderDetail instance from
    /// a ProcessManyWorkOrderDetailXML selection command.
    /// </summary>
    internal class ProcessManyWorkOrderDetailXMLFactory : IDomainObjectFactory<WorkOrderDetail>
    {
#pragma warning disable 1591
        /// <summary>
        /// Builds one WorkOrderDetail per row returned by ProcessManyWorkOrderDetailXML. It uses
        /// the same rules as the search factory: every named column must exist, and NULL leaves the
        /// default in place.
        /// </summary>
        public WorkOrderDetail Construct(IDataReader reader)
        {
            // This result set has no RCount column, and this factory never reads one, so RCount
            // keeps its default on these objects.
            WorkOrderDetail workOrderDetail = new WorkOrderDetail();
            
            int iWorkOrderDetailID = reader.GetOrdinal(@"WorkOrderDetailID");
            if (!reader.IsDBNull(iWorkOrderDetailID))
                workOrderDetail.WorkOrderDetailID = reader.GetInt32(iWorkOrderDetailID);
            int iWorkOrderID = reader.GetOrdinal(@"WorkOrderID");
            if (!reader.IsDBNull(iWorkOrderID))
                workOrderDetail.WorkOrderID = reader.GetInt32(iWorkOrderID);
            int iCost = reader.GetOrdinal(@"Cost");
            if (!reader.IsDBNull(iCost))
                workOrderDetail.Cost = reader.GetDecimal(iCost);
            int iCurrencyID = reader.GetOrdinal(@"CurrencyID");
            if (!reader.IsDBNull(iCurrencyID))
                workOrderDetail.CurrencyID = reader.GetInt32(iCurrencyID);
            int iStatusID = reader.GetOrdinal(@"StatusID");
            if (!reader.IsDBNull(iStatusID))
                workOrderDetail.StatusID = reader.GetInt32(iStatusID);
            int iBelongsTo = reader.GetOrdinal(@"BelongsTo");
            if (!reader.IsDBNull(iBelongsTo))
                workOrderDetail.BelongsTo = reader.GetString(iBelongsTo);
            int iRecordID = reader.GetOrdinal(@"RecordID");
            if (!reader.IsDBNull(iRecordID))
                workOrderDetail.RecordID = reader.GetString(iRecordID);
            int iDescription = reader.GetOrdinal(@"Description");
            if (!reader.IsDBNull(iDescription))
                workOrderDetail.Description = reader.GetString(iDescription);
            int iCreatedOn = reader.GetOrdinal(@"CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
                workOrderDetail.CreatedOn = reader.GetDateTime(iCreatedOn);
            int iCreatedBy = reader.GetOrdinal(@"CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
                workOrderDetail.CreatedBy = reader.GetString(iCreatedBy);
            int iLastUpdatedOn = reader.GetOrdinal(@"LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
                workOrderDetail.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            int iLastUpdatedBy = reader.GetOrdinal(@"LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
                workOrderDetail.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            int iPerformedBy = reader.GetOrdinal(@"PerformedBy");
            if (!reader.IsDBNull(iPerformedBy))
                workOrderDetail.PerformedBy = reader.GetString(iPerformedBy);
            int iPerformedOn = reader.GetOrdinal(@"PerformedOn");
            if (!reader.IsDBNull(iPerformedOn))
                workOrderDetail.PerformedOn = reader.GetDateTime(iPerformedOn);
            int iActive = reader.GetOrdinal(@"Active");
            if (!reader.IsDBNull(iActive))
                workOrderDetail.Active = reader.GetBoolean(iActive);
            int iFlags = reader.GetOrdinal(@"Flags");
            if (!reader.IsDBNull(iFlags))
                workOrderDetail.Flags = reader.GetInt32(iFlags);
            int iPONumber = reader.GetOrdinal(@"PONumber");
            if (!reader.IsDBNull(iPONumber))
                workOrderDetail.PONumber = reader.GetString(iPONumber);
            int iPartID = reader.GetOrdinal(@"PartID");
            if (!reader.IsDBNull(iPartID))
                workOrderDetail.PartID = reader.GetInt32(iPartID);
            int iCancelledOn = reader.GetOrdinal(@"CancelledOn");
            if (!reader.IsDBNull(iCancelledOn))
                workOrderDetail.CancelledOn = reader.GetDateTime(iCancelledOn);
            int iCancelledBy = reader.GetOrdinal(@"CancelledBy");
            if (!reader.IsDBNull(iCancelledBy))
                workOrderDetail.CancelledBy = reader.GetString(iCancelledBy);
            int iReceivedBy = reader.GetOrdinal(@"ReceivedBy");
            if (!reader.IsDBNull(iReceivedBy))
                workOrderDetail.ReceivedBy = reader.GetString(iReceivedBy);
            int iReceivedOn = reader.GetOrdinal(@"ReceivedOn");
            if (!reader.IsDBNull(iReceivedOn))
                workOrderDetail.ReceivedOn = reader.GetDateTime(iReceivedOn);
            int iType = reader.GetOrdinal(@"Type");
            if (!reader.IsDBNull(iType))
                workOrderDetail.Type = reader.GetString(iType);
            int iPOAmount = reader.GetOrdinal(@"POAmount");
            if (!reader.IsDBNull(iPOAmount))
                workOrderDetail.POAmount = reader.GetDecimal(iPOAmount);
            int iPOType = reader.GetOrdinal(@"POType");
            if (!reader.IsDBNull(iPOType))
                workOrderDetail.POType = reader.GetString(iPOType);
            int iAffectedMethods = reader.GetOrdinal(@"AffectedMethods");
            if (!reader.IsDBNull(iAffectedMethods))
                workOrderDetail.AffectedMethods = reader.GetString(iAffectedMethods);
            int iTaskToPerform = reader.GetOrdinal(@"TaskToPerform");
            if (!reader.IsDBNull(iTaskToPerform))
                workOrderDetail.TaskToPerform = reader.GetString(iTaskToPerform);
            int iAssignedTo = reader.GetOrdinal(@"AssignedTo");
            if (!reader.IsDBNull(iAssignedTo))
                workOrderDetail.AssignedTo = reader.GetString(iAssignedTo);
            int iAssignedBy = reader.GetOrdinal(@"AssignedBy");
            if (!reader.IsDBNull(iAssignedBy))
                workOrderDetail.AssignedBy = reader.GetString(iAssignedBy);
            int iAssignedOn = reader.GetOrdinal(@"AssignedOn");
            if (!reader.IsDBNull(iAssignedOn))
                workOrderDetail.AssignedOn = reader.GetDateTime(iAssignedOn);
            int iProblem = reader.GetOrdinal(@"Problem");
            if (!reader.IsDBNull(iProblem))
                workOrderDetail.Problem = reader.GetString(iProblem);
            int iAction = reader.GetOrdinal(@"Action");
            if (!reader.IsDBNull(iAction))
                workOrderDetail.Action = reader.GetString(iAction);
            int iTaskCategory = reader.GetOrdinal(@"TaskCategory");
            if (!reader.IsDBNull(iTaskCategory))
                workOrderDetail.TaskCategory = reader.GetString(iTaskCategory);
            // ActionRequired is read only by this factory. The procedure must return it, or every
            // batch call fails in GetOrdinal.
            int iActionRequired = reader.GetOrdinal(@"ActionRequired");
            if (!reader.IsDBNull(iActionRequired))
                workOrderDetail.ActionRequired = reader.GetString(iActionRequired);

            return workOrderDetail;
        }
#pragma warning restore 1591
    }
    
    /// <summary>
    /// Defines a selection for a list of WorkOrderDetail objects.
    /// </summary>
    internal sealed class ProcessManyWorkOrderDetailXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
       public ProcessManyWorkOrderDetailXMLSelectionFactory()
        {
        }
       
        /// <summary>
        /// Constructs a parameterized select command to select a list of WorkOrderDetail objects.
        /// </summary>
        /// <param name="db">Database Object associated with the target of the selection.</param>
        /// <param name="itemXML">XML document that identifies the target of the selection.</param>
        /// <returns>Select command constructed for selecting WorkOrderDetail object.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch travels in one call, so its rows are handled within a single command
            // execution.
            DbCommand dbCommand = db.GetStoredProcCommand(@"ProcessManyWorkOrderDetailXML");

            // The XML document goes in as one DbType.String value, which is Unicode text. This
            // code does no parsing or validation, so a malformed or empty document is reported by
            // the procedure, not here. A null itemXML is passed through unchanged.
            db.AddInParameter(dbCommand, @"XML", DbType.String, itemXML);

            return dbCommand;
        }
        /// <summary>
        /// Maps database parameters to business entity properties.
        /// </summary>
        /// <param name="dbParameter">Database Parameter being mapped to a business entity property.</param>
        /// <returns>Returns the name of the property mapped from the specified database parameter name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
 	        // Only the single parameter "XML" is known; the match is case sensitive.
 	        switch (dbParameter)
            {
                case "XML":
                    return @"XML";
                default:
                    // The one-argument ArgumentException takes dbParameter as its message, not as
                    // its parameter name. Here the unknown name appears in Message while ParamName
                    // stays null, unlike the other mappers in this file.
                    throw new ArgumentException(dbParameter);
            }
       }

    }

    /// <summary>
    /// A delete factory that deletes by an identity.
    /// </summary>
    internal sealed class WorkOrderDetailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
        public WorkOrderDetailDeleteFactory()
        {
        }

        /// <summary>
        /// Constructs a parameterized DML command to delete a WorkOrderDetail object.
        /// </summary>
        /// <param name="db">Database Object associated with the target of the deletion.</param>
        /// <param name="WorkOrderDetailID">Identity that identifies the target of the deletion.</param>
        /// <returns>DML command constructed for deleting a WorkOrderDetail object.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int WorkOrderDetailID)
        {
            // The delete goes through the stored procedure, so any rule about which rows go, or
            // what happens to related rows, lives there. This method only builds the command and
            // does not run it.
            DbCommand dbCommand = db.GetStoredProcCommand(@"DeleteWorkOrderDetail");

            // The id is a non-nullable int, so a value is always sent. Zero, a negative id or an
            // id that does not exist reach the procedure unchanged, and whether nothing is deleted
            // or an error is raised depends on the procedure.
            db.AddInParameter(dbCommand, @"WorkOrderDetailID", DbType.Int32, WorkOrderDetailID);

            return dbCommand;
        }

        /// <summary>
        /// Maps database parameters to business entity properties.
        /// </summary>
        /// <param name="dbParameter">Database Parameter being mapped to a business entity property.</param>
        /// <returns>Returns the name of the property mapped from the specified database parameter name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The mapped name matches the parameter added in ConstructDeleteCommand; renaming
            // either without the other makes this mapper throw.
            switch (dbParameter)
            {
                case @"WorkOrderDetailID":
                    return @"WorkOrderDetailID";
                default:
                    // The resource string is formatted with no arguments, so it must have no
                    // placeholders. The unknown name is reported as ParamName.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] { }), dbParameter);
            }
        }
    }
}
