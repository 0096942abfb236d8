using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Factory

    /// <summary>
    /// This class constructs an object of type <see cref=WorkCenterJobTracking/> from a DataReader. It is used exclusively by the 
    /// WorkCenterJobTrackingRepository class.
    /// </summary>
    internal class GetWorkCenterJobTrackingSearchFactory : IDomainObjectFactory<WorkCenterJobTracking>
    {
        #region Methods

        /// <summary>
        /// This method constructs an object of type <see cref=WorkCenterJobTracking/> from a DataReader.
        /// </summary>
        /// <param name=reader>The reader to construct the serialized data.</param>
        /// <returns>The constructed object from the DataReader.</returns>
        public WorkCenterJobTracking Construct(IDataReader reader)
        {
            WorkCenterJobTracking workCenterJobTracking = new WorkCenterJobTracking();

            // GetOrdinal throws IndexOutOfRangeException when a column is absent. Every column
            // read below is required in the result set, even when its value may be NULL.
            int iRCount = reader.GetOrdinal("RCount");
            // On a NULL column the property keeps the default set by the WorkCenterJobTracking
            // constructor, so NULL and an unset value look the same to callers.
            if (!reader.IsDBNull(iRCount))
            {
                // RCount is read from every row, not from a separate result set. GetInt32 needs a
                // SQL int, so a bigint count column would throw InvalidCastException.
                workCenterJobTracking.RCount = reader.GetInt32(iRCount);
            }

            int iWorkCenterJobTrackingID = reader.GetOrdinal("WorkCenterJobTrackingID");
            if (!reader.IsDBNull(iWorkCenterJobTrackingID))
            {
                // The identifier is a SQL bigint read with GetInt64. Changing the column to int
                // would make this call throw rather than widen the value.
                workCenterJobTracking.WorkCenterJobTrackingID = reader.GetInt64(iWorkCenterJobTrackingID);
            }

            int iWorkCenterTypeID = reader.GetOrdinal("WorkCenterTypeID");
            if (!reader.IsDBNull(iWorkCenterTypeID))
            {
                workCenterJobTracking.WorkCenterTypeID = reader.GetInt32(iWorkCenterTypeID);
            }

            int iWorkCenterID = reader.GetOrdinal("WorkCenterID");
            if (!reader.IsDBNull(iWorkCenterID))
            {
                workCenterJobTracking.WorkCenterID = reader.GetInt32(iWorkCenterID);
            }

            int iWorkCenterRoutingID = reader.GetOrdinal("WorkCenterRoutingID");
            if (!reader.IsDBNull(iWorkCenterRoutingID))
            {
                workCenterJobTracking.WorkCenterRoutingID = reader.GetInt32(iWorkCenterRoutingID);
            }

            int iAnalysisLocationID = reader.GetOrdinal("AnalysisLocationID");
            if (!reader.IsDBNull(iAnalysisLocationID))
            {
                workCenterJobTracking.AnalysisLocationID = reader.GetInt32(iAnalysisLocationID);
            }

            int iJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(iJobID))
            {
                // JobID is also 64-bit, matching the Int64 parameter type used by the search,
                // insert and update commands.
                workCenterJobTracking.JobID = reader.GetInt64(iJobID);
            }

            int iConnectingString = reader.GetOrdinal("ConnectingString");
            if (!reader.IsDBNull(iConnectingString))
            {
                workCenterJobTracking.ConnectingString = reader.GetString(iConnectingString);
            }

            int iSequence = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(iSequence))
            {
                workCenterJobTracking.Sequence = reader.GetInt32(iSequence);
            }

            int iIsValid = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(iIsValid))
            {
                // GetBoolean requires a SQL bit column. An int flag column would throw here.
                workCenterJobTracking.IsValid = reader.GetBoolean(iIsValid);
            }

            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                workCenterJobTracking.Flags = reader.GetInt32(iFlags);
            }

            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                // The datetime is taken exactly as stored. No time zone conversion is applied on
                // read.
                workCenterJobTracking.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }

            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                workCenterJobTracking.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }

            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                workCenterJobTracking.CreatedOn = reader.GetDateTime(iCreatedOn);
            }

            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                workCenterJobTracking.CreatedBy = reader.GetString(iCreatedBy);
            }
            
            return workCenterJobTracking;
        }
        #endregion
    }
    #endregion

    #region Identity

    /// <summary>
    /// This class represents the identity of a WorkCenterJobTracking object in that it has the properties that make up the key
    /// fields in the database. (from a database perspective)
    /// </summary>
    internal class GetWorkCenterJobTrackingSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name=workCenterJobTrackingID>The WorkCenterJobTrackingID for the search criteria.</param>
        /// <param name=workCenterTypeID>The WorkCenterTypeID for the search criteria.</param>
        /// <param name=workCenterID>The WorkCenterID for the search criteria.</param>
        /// <param name=workCenterRoutingID>The WorkCenterRoutingID for the search criteria.</param>
        /// <param name=analysisLocationID>The AnalysisLocationID for the search criteria.</param>
        /// <param name=jobID>The JobID for the search criteria.</param>
        /// <param name=connectingString>The ConnectingString for the search criteria.</param>
        /// <param name=sequence>The Sequence for the search criteria.</param>
        /// <param name=isValid>The IsValid for the search criteria.</param>
        /// <param name=currentPage>The CurrentPage for the search criteria.</param>
        /// <param name=pageSize>The PageSize for the search criteria.</param>
        /// <param name=sortBy>The SortBy for the search criteria.</param>
        public GetWorkCenterJobTrackingSearchIdentity(
            long? workCenterJobTrackingID,
            int? workCenterTypeID,
            int? workCenterID,
            int? workCenterRoutingID,
            int? analysisLocationID,
            long? jobID,
            string connectingString,
            int? sequence,
            bool? isValid,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            WorkCenterJobTrackingID = workCenterJobTrackingID;
            WorkCenterTypeID = workCenterTypeID;
            WorkCenterID = workCenterID;
            WorkCenterRoutingID = workCenterRoutingID;
            AnalysisLocationID = analysisLocationID;
            JobID = jobID;
            ConnectingString = connectingString;
            Sequence = sequence;
            IsValid = isValid;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets the WorkCenterJobTrackingID property.
        /// </summary>
        public long? WorkCenterJobTrackingID { get; set; }

        /// <summary>
        /// Gets or sets the WorkCenterTypeID property.
        /// </summary>
        public int? WorkCenterTypeID { get; set; }

        /// <summary>
        /// Gets or sets the WorkCenterID property.
        /// </summary>
        public int? WorkCenterID { get; set; }

        /// <summary>
        /// Gets or sets the WorkCenterRoutingID property.
        /// </summary>
        public int? WorkCenterRoutingID { get; set; }

        /// <summary>
        /// Gets or sets the AnalysisLocationID property.
        /// </summary>
        public int? AnalysisLocationID { get; set; }

        /// <summary>
        /// Gets or sets the JobID property.
        /// </summary>
        public long? JobID { get; set; }

        /// <summary>
        /// Gets or sets the ConnectingString property.
        /// </summary>
        public string ConnectingString { get; set; }

        /// <summary>
        /// Gets or sets the Sequence property.
        /// </summary>
        public int? Sequence { get; set; }

        /// <summary>
        /// Gets or sets the IsValid property.
        /// </summary>
        public bool? IsValid { get; set; }

        /// <summary>
        /// Gets or sets the CurrentPage property.
        /// </summary>
        public int? CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the PageSize property.
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets or sets the SortBy property.
        /// </summary>
        public string SortBy { get; set; }
    }
    #endregion

    #region Selection
    /// <summary>
    /// This class is used to identify a Get stored procedure based on its criteria.
    /// <seealso cref=GetWorkCenterJobTrackingSearchIdentity/>
    /// </summary>
    internal sealed class GetWorkCenterJobTrackingSearchSelectionFactory : ISelectionFactory<GetWorkCenterJobTrackingSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the DbCommand.
        /// <seealso cref=GetWorkCenterJobTrackingSearchIdentity/>
        /// </summary>
        /// <param name=db>The Database instance</param>
        /// <param name=domainObject>The Identity parameter</param>
        /// <returns>The constructed DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetWorkCenterJobTrackingSearchIdentity domainObject)
        {
            // Parameter names must match the stored procedure's parameters. They also serve as
            // keys in MapDbParameterToBusinessEntityProperty below, so a rename has to change both
            // places.
            DbCommand command = db.GetStoredProcCommand("GetWorkCenterJobTrackingSearch");
            // Null criteria are passed as values to AddInParameter. No branch here drops a
            // parameter, so the procedure always receives all twelve.
            db.AddInParameter(command, "workCenterJobTrackingID", DbType.Int64, domainObject.WorkCenterJobTrackingID);
            db.AddInParameter(command, "workCenterTypeID", DbType.Int32, domainObject.WorkCenterTypeID);
            db.AddInParameter(command, "workCenterID", DbType.Int32, domainObject.WorkCenterID);
            db.AddInParameter(command, "workCenterRoutingID", DbType.Int32, domainObject.WorkCenterRoutingID);
            db.AddInParameter(command, "analysisLocationID", DbType.Int32, domainObject.AnalysisLocationID);
            db.AddInParameter(command, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(command, "connectingString", DbType.String, domainObject.ConnectingString);
            db.AddInParameter(command, "sequence", DbType.Int32, domainObject.Sequence);
            db.AddInParameter(command, "isValid", DbType.Boolean, domainObject.IsValid);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            // sortBy is sent as a plain string parameter. Any allowed values and their
            // interpretation belong to the procedure.
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        /// <summary>
        /// Maps the db parameter to the business entity property.
        /// </summary>
        /// <param name=dbParameter>The parameter we're mapping to.</param>
        /// <returns>The string representation of the business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The keys are the lowercase parameter names used in ConstructSelectCommand. A
            // validation message naming a parameter in any other case reaches the default branch.
            switch (dbParameter)
            {
                case "workCenterJobTrackingID":
                    return "WorkCenterJobTrackingID";
                case "workCenterTypeID":
                    return "WorkCenterTypeID";
                case "workCenterID":
                    return "WorkCenterID";
                case "workCenterRoutingID":
                    return "WorkCenterRoutingID";
                case "analysisLocationID":
                    return "AnalysisLocationID";
                case "jobID":
                    return "JobID";
                case "connectingString":
                    return "ConnectingString";
                case "sequence":
                    return "Sequence";
                case "isValid":
                    return "IsValid";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Throwing here during exception handling replaces the original SqlException
                    // with an ArgumentException whose ParamName is the unknown name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    #endregion

    #region Factory

    /// <summary>
    /// This class constructs an object of type <see cref=WorkCenterJobTracking/> from a DataReader. It is used exclusively by the 
    /// WorkCenterJobTrackingRepository class.
    /// </summary>
    internal class ProcessManyWorkCenterJobTrackingXMLFactory : IDomainObjectFactory<WorkCenterJobTracking>
    {
        #region Methods

        /// <summary>
        /// This method constructs an object of type <see cref=WorkCenterJobTracking/> from a DataReader.
        /// </summary>
        /// <param name=reader>The reader to construct the serialized data.</param>
        /// <returns>The constructed object from the DataReader.</returns>
        public WorkCenterJobTracking Construct(IDataReader reader)
        {
            WorkCenterJobTracking workCenterJobTracking = new WorkCenterJobTracking();

            // Unlike the search factory, this factory does not read RCount, so the bulk XML
            // procedure need not return it.
            int iWorkCenterJobTrackingID = reader.GetOrdinal("WorkCenterJobTrackingID");
            if (!reader.IsDBNull(iWorkCenterJobTrackingID))
            {
                workCenterJobTracking.WorkCenterJobTrackingID = reader.GetInt64(iWorkCenterJobTrackingID);
            }

            int iWorkCenterTypeID = reader.GetOrdinal("WorkCenterTypeID");
            if (!reader.IsDBNull(iWorkCenterTypeID))
            {
                workCenterJobTracking.WorkCenterTypeID = reader.GetInt32(iWorkCenterTypeID);
            }

            int iWorkCenterID = reader.GetOrdinal("WorkCenterID");
            if (!reader.IsDBNull(iWorkCenterID))
            {
                workCenterJobTracking.WorkCenterID = reader.GetInt32(iWorkCenterID);
            }

            int iWorkCenterRoutingID = reader.GetOrdinal("WorkCenterRoutingID");
            if (!reader.IsDBNull(iWorkCenterRoutingID))
            {
                workCenterJobTracking.WorkCenterRoutingID = reader.GetInt32(iWorkCenterRoutingID);
            }

            int iAnalysisLocationID = reader.GetOrdinal("AnalysisLocationID");
            if (!reader.IsDBNull(iAnalysisLocationID))
            {
                workCenterJobTracking.AnalysisLocationID = reader.GetInt32(iAnalysisLocationID);
            }

            int iJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(iJobID))
            {
                workCenterJobTracking.JobID = reader.GetInt64(iJobID);
            }

            int iConnectingString = reader.GetOrdinal("ConnectingString");
            if (!reader.IsDBNull(iConnectingString))
            {
                workCenterJobTracking.ConnectingString = reader.GetString(iConnectingString);
            }

            int iSequence = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(iSequence))
            {
                workCenterJobTracking.Sequence = reader.GetInt32(iSequence);
            }

            int iIsValid = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(iIsValid))
            {
                workCenterJobTracking.IsValid = reader.GetBoolean(iIsValid);
            }

            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                workCenterJobTracking.Flags = reader.GetInt32(iFlags);
            }

            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                workCenterJobTracking.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }

            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                workCenterJobTracking.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }

            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                workCenterJobTracking.CreatedOn = reader.GetDateTime(iCreatedOn);
            }

            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                workCenterJobTracking.CreatedBy = reader.GetString(iCreatedBy);
            }

            // ActionRequired exists only in the bulk XML result. Reusing this factory for the
            // other procedures would fail at GetOrdinal.
            int iActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(iActionRequired))
            {
                // The value is copied as plain text. Any meaning it has is decided by the stored
                // procedure.
                workCenterJobTracking.ActionRequired = reader.GetString(iActionRequired);
            }
            
            return workCenterJobTracking;
        }
        #endregion
    }
    #endregion

    #region Selection
    /// <summary>
    /// This class is used to identify a Process stored procedure based on its criteria.
    /// <seealso cref=string/>
    /// </summary>
    internal sealed class ProcessManyWorkCenterJobTrackingXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the DbCommand.
        /// <seealso cref=string/>
        /// </summary>
        /// <param name=db>The Database instance</param>
        /// <param name=itemXML>The XML parameter</param>
        /// <returns>The constructed DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // This is the one command in this file that sends many records in a single call, as
            // one XML string parameter.
            DbCommand command = db.GetStoredProcCommand("ProcessManyWorkCenterJobTrackingXML");
            // DbType.String maps to nvarchar, so the XML text is sent as Unicode.
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }

        /// <summary>
        /// Maps the db parameter to the business entity property.
        /// </summary>
        /// <param name=dbParameter>The parameter we're mapping to.</param>
        /// <returns>The string representation of the business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, the message here is the parameter name itself and
                    // no ParamName is set.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion

    #region IDeleteFactory
    /// <summary>
    /// This class removes a single object's data from the database based on its unique identity key(s).
    /// </summary>
    internal sealed class WorkCenterJobTrackingDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the db command.
        /// </summary>
        /// <param name=db>The Database instance.</param>
        /// <param name=WorkCenterJobTrackingID>The WorkCenterJobTrackingID of the WorkCenterJobTracking to delete.</param>
        /// <returns>The constructed DbCommand.</returns>
        public DbCommand ConstructDeleteCommand(Database db, long WorkCenterJobTrackingID)
        {
            // This command has no concurrency token parameter. Only the identifier is sent.
            DbCommand command = db.GetStoredProcCommand("DeleteWorkCenterJobTracking");
            // This parameter name is capitalised, unlike the lowercase names used by the insert,
            // update and search commands, and the delete mapper below matches that exact spelling.
            db.AddInParameter(command, "WorkCenterJobTrackingID", DbType.Int64, WorkCenterJobTrackingID);
            return command;
            }
        
        /// <summary>
        /// Maps the db parameter to the business entity property.
        /// </summary>
        /// <param name=dbParameter>The parameter we're mapping to.</param>
        /// <returns>The string representation of the business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is ordinal and case-sensitive, so "workCenterJobTrackingID" from the
            // procedure would not match.
            if (dbParameter == "WorkCenterJobTrackingID")
            {
                return "WorkCenterJobTrackingID";
            }

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion

    #region IInsertFactory
    /// <summary>
    /// This class provides the customer implementation of inserting WorkCenterJobTracking entities.
    /// within the database.
    /// </summary>
    internal sealed class WorkCenterJobTrackingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WorkCenterJobTracking>
    {
        /// <summary>
        /// Constructs the db command.
        /// </summary>
        /// <param name=db>The Database instance.</param>
        /// <param name=workCenterJobTracking>The WorkCenterJobTracking to insert.</param>
        /// <returns>The constructed DbCommand.</returns>
        public DbCommand ConstructInsertCommand(Database db, WorkCenterJobTracking workCenterJobTracking)
        {
            // No identifier is sent as input. The procedure assigns it and returns it through the
            // output parameter added last.
            DbCommand command = db.GetStoredProcCommand("InsertWorkCenterJobTracking");
            db.AddInParameter(command, "workCenterTypeID", DbType.Int32, workCenterJobTracking.WorkCenterTypeID);
            db.AddInParameter(command, "workCenterID", DbType.Int32, workCenterJobTracking.WorkCenterID);
            db.AddInParameter(command, "workCenterRoutingID", DbType.Int32, workCenterJobTracking.WorkCenterRoutingID);
            db.AddInParameter(command, "analysisLocationID", DbType.Int32, workCenterJobTracking.AnalysisLocationID);
            db.AddInParameter(command, "jobID", DbType.Int64, workCenterJobTracking.JobID);
            // Reference-typed and nullable fields are added through the value-less overload when
            // null. Value-typed fields above are passed directly.
            if (workCenterJobTracking.ConnectingString == null)
            {
                db.AddInParameter(command, "connectingString", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "connectingString", DbType.String, workCenterJobTracking.ConnectingString);
            }
            db.AddInParameter(command, "sequence", DbType.Int32, workCenterJobTracking.Sequence);
            db.AddInParameter(command, "isValid", DbType.Boolean, workCenterJobTracking.IsValid);
            if (workCenterJobTracking.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, workCenterJobTracking.Flags);
            }
            if (workCenterJobTracking.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, workCenterJobTracking.LastUpdatedOn);
            }
            if (workCenterJobTracking.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, workCenterJobTracking.LastUpdatedBy);
            }
            if (workCenterJobTracking.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, workCenterJobTracking.CreatedOn);
            }
            if (workCenterJobTracking.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, workCenterJobTracking.CreatedBy);
            }
            // The size 8 is the byte width of an Int64 output value.
            db.AddOutParameter(command, "workCenterJobTrackingID", DbType.Int64, 8);
            return command;
        }

        /// <summary>
        /// Sets the new id (if applicable).
        /// </summary>
        /// <param name=db>The Database instance.</param>
        /// <param name=command>The DbCommand used to execute the insert.</param>
        /// <param name=workCenterJobTracking>The WorkCenterJobTracking to insert.</param>
        public void SetNewID(Database db, DbCommand command, WorkCenterJobTracking workCenterJobTracking)
        {
            // The cast to long requires a non-null output value. If the procedure leaves the
            // output unset, the DBNull result makes this cast throw InvalidCastException after the
            // row was already inserted.
            long workCenterJobTrackingID = (long)db.GetParameterValue(command, "WorkCenterJobTrackingID");
            // Writing the identifier back lets the caller use the same entity for a later Save or
            // Remove without reloading it.
            workCenterJobTracking.WorkCenterJobTrackingID = workCenterJobTrackingID;
        }

        /// <summary>
        /// Maps the db parameter to the business entity property.
        /// </summary>
        /// <param name=dbParameter>The parameter we're mapping to.</param>
        /// <returns>The string representation of the business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // These are the insert command's parameter names, including the output identifier, so
            // the procedure may report validation errors against any of them.
            switch (dbParameter)
            {
                case "workCenterJobTrackingID":
                    return "WorkCenterJobTrackingID";
                case "workCenterTypeID":
                    return "WorkCenterTypeID";
                case "workCenterID":
                    return "WorkCenterID";
                case "workCenterRoutingID":
                    return "WorkCenterRoutingID";
                case "analysisLocationID":
                    return "AnalysisLocationID";
                case "jobID":
                    return "JobID";
                case "connectingString":
                    return "ConnectingString";
                case "sequence":
                    return "Sequence";
                case "isValid":
                    return "IsValid";
                case "flags":
                    return "Flags";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    #endregion

    #region Repository
    /// <summary>
    /// This generated provides Create, Read, Update and Delete (CRUD) capability on a WorkCenterJobTracking object.
    /// </summary>
    public sealed class WorkCenterJobTrackingRepository : Repository<WorkCenterJobTracking>
    {
        #region Constructors

        /// <summary>
        /// Constructs the WorkCenterJobTrackingRepository using a specific Database instance.
        /// </summary>
        /// <param name=databaseName>The name of the Database <see cref=Database/></param>
        public WorkCenterJobTrackingRepository(string databaseName) : base(databaseName) { }

        #endregion

        #region GetAllFromWorkCenterJobTracking
        /// <summary>
        /// This gets a list of business entities based on values inside of the WorkCenterJobTracking object.
        /// </summary>
        /// <returns>An populated list of classes from the persistence store.</returns>
        public List<WorkCenterJobTracking> GetAllFromWorkCenterJobTracking()
        {
            // The factory is created before the try block so that the catch can hand it to
            // HandleSqlException as the name mapper for validation errors.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromWorkCenterJobTrackingSelectionFactory();
            try
            {
                // A NullableIdentity carries no criteria. The select-all factory therefore
                // receives an empty identity only to satisfy the generic Find signature.
                NullableIdentity domainObject = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromWorkCenterJobTrackingFactory(), domainObject);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the empty list below is never returned
                // after a SqlException. It exists because the compiler cannot see that the catch
                // block never completes.
                HandleSqlException(ex, selectionFactory);
            }
            // This line is reached only after a caught SqlException, and it is not reached in
            // practice because the handler throws. A successful query with no rows returns from
            // Find instead.
            return new List<WorkCenterJobTracking>();
        }       
        #endregion
        #region GetWorkCenterJobTrackingByWorkCenterJobTrackingID
        /// <summary>
        /// This gets a list of business entities based on values inside of the WorkCenterJobTracking object.
        /// </summary>
        /// <returns>An populated list of classes from the persistence store.</returns>
        public WorkCenterJobTracking GetWorkCenterJobTrackingByWorkCenterJobTrackingID(long WorkCenterJobTrackingIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetWorkCenterJobTrackingByWorkCenterJobTrackingIDSelectionFactory();
            try
            {
                // The selection and domain-object factories used here are declared elsewhere. This
                // method only pairs them with the identifier and routes SqlExceptions through the
                // shared handler.
                return FindOne<long>(selectionFactory, new GetWorkCenterJobTrackingByWorkCenterJobTrackingIDFactory(), WorkCenterJobTrackingIDField);
            }
            catch (SqlException ex)
            {
                // The handler always throws, so the new empty entity below is not handed to
                // callers after a database error.
                HandleSqlException(ex, selectionFactory);
            }
            // If this line were ever reached, the caller would get an entity with default values
            // and no WorkCenterJobTrackingID. It is distinct from whatever FindOne returns when no
            // row matches.
            return new WorkCenterJobTracking();
        }       
        #endregion
        #region GetWorkCenterJobTrackingSearch
        /// <summary>
        /// This gets a list of business entities based on values inside of the WorkCenterJobTracking object.
        /// </summary>
        /// <returns>An populated list of classes from the persistence store.</returns>
        public List<WorkCenterJobTracking> GetWorkCenterJobTrackingSearch(
            long? workCenterJobTrackingID,
            int? workCenterTypeID,
            int? workCenterID,
            int? workCenterRoutingID,
            int? analysisLocationID,
            long? jobID,
            string connectingString,
            int? sequence,
            bool? isValid,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            // The factory is declared outside the try block because it also serves as the mapper
            // when the search procedure raises a validation error naming one of its parameters.
            ISelectionFactory<GetWorkCenterJobTrackingSearchIdentity> selectionFactory = new GetWorkCenterJobTrackingSearchSelectionFactory();
            try
            {
                // All criteria are passed through unchanged, including nulls. Any meaning of a
                // null filter, page or sort value is decided by the stored procedure, not here.
                GetWorkCenterJobTrackingSearchIdentity domainObject = new GetWorkCenterJobTrackingSearchIdentity(
                    workCenterJobTrackingID,
                    workCenterTypeID,
                    workCenterID,
                    workCenterRoutingID,
                    analysisLocationID,
                    jobID,
                    connectingString,
                    sequence,
                    isValid,
                    currentPage,
                    pageSize,
                    sortBy);
                // Rows are built by GetWorkCenterJobTrackingSearchFactory, so the search procedure
                // must return an RCount column along with every tracking column, or GetOrdinal
                // throws for each row.
                return Find<GetWorkCenterJobTrackingSearchIdentity>(selectionFactory, new GetWorkCenterJobTrackingSearchFactory(), domainObject);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // This is reached only if the handler returned, which it never does.
            return new List<WorkCenterJobTracking>();
        }       
        #endregion
        #region Add

        /// <summary>
        /// Adds a business entity to the persistence store using the given workCenterJobTracking object.
        /// </summary> 
        /// <param name=workCenterJobTracking>The business entity to add.</param> 
        /// <exception cref=RepositoryValidationException>If validation occurs of business rules.</exception> 
        /// <exception cref=RepositoryFailureException>If there is a failure <see cref=RepositoryFailureException/></exception> 
        public void Add(WorkCenterJobTracking workCenterJobTracking)
        {
            // Insert and update factories are held by their concrete type because each implements
            // both the command interface and IDbToBusinessEntityNameMapper, and the handler needs
            // the mapper.
            WorkCenterJobTrackingInsertFactory insertFactory = new WorkCenterJobTrackingInsertFactory();
            try
            {
                // The base Add is expected to call SetNewID after execution, which writes the
                // generated identifier back into the passed entity.
                Add(insertFactory, workCenterJobTracking);
            }
            catch (SqlException ex)
            {
                // Validation messages raised by InsertWorkCenterJobTracking are mapped through the
                // insert factory's names. A parameter name that exists only on another procedure
                // would make the mapper throw ArgumentException.
                HandleSqlException(ex, insertFactory);
            }
        }
        #endregion
        #region Remove
        /// <summary>
        /// Removes a business entity from the persistence store based on the given WorkCenterJobTrackingID.
        /// </summary>
        /// <param name=WorkCenterJobTrackingID>The WorkCenterJobTrackingID.</param>
        /// <exception cref=RepositoryValidationException>If validation occurs of business rules <see cref=RepositoryValidationException/></exception>
        /// <exception cref=RepositoryFailureException>If there is a failure <see cref=RepositoryFailureException/></exception>
        public void Remove(long WorkCenterJobTrackingID)
        {
            // Removal takes only the identifier, so DeleteWorkCenterJobTracking validation errors
            // can name only WorkCenterJobTrackingID, spelled with a capital W to match the delete
            // mapper.
            IDeleteFactory<long> deleteFactory = new WorkCenterJobTrackingDeleteFactory();
            try
            {
                Remove<long>(deleteFactory, WorkCenterJobTrackingID);
            }
            catch (SqlException ex)
            {
                // A concurrency state raised by the delete procedure surfaces as
                // ConcurrencyViolationException, like it does for updates.
                HandleSqlException(ex, deleteFactory);
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Updates a persistence store with the state in the passed in business entity.
        /// </summary>
        /// <param name=workCenterJobTracking>The business entity to update.</param>
        /// <exception cref=RepositoryValidationException>If validation occurs of business rules.</exception>
        /// <exception cref=RepositoryFailureException>If there is a failure <see cref=RepositoryFailureException/></exception>
        public void Save(WorkCenterJobTracking workCenterJobTracking)
        {
            // The update factory's mapper accepts the same lowercase parameter names that the
            // update command sends.
            WorkCenterJobTrackingUpdateFactory updateFactory = new WorkCenterJobTrackingUpdateFactory();
            try
            {
                Save(updateFactory, workCenterJobTracking);
            }
            catch (SqlException ex)
            {
                // Errors from UpdateWorkCenterJobTracking go through the same state-based
                // classification as inserts and deletes.
                HandleSqlException(ex, updateFactory);
            }
        }
        #endregion

        #region ProcessManyWorkCenterJobTrackingXML
        /// <summary>
        /// This gets a list of business entities based on input criteria.
        /// </summary>
        /// <returns>An populated list of classes from the persistence store.</returns>
        public List<WorkCenterJobTracking> ProcessManyWorkCenterJobTrackingXML(string itemXML)
        {
            // The XML string is handed to the procedure as is. No parsing or schema check happens
            // on the client.
            ISelectionFactory<string> selectionFactory = new ProcessManyWorkCenterJobTrackingXMLSelectionFactory();
            try
            {
                // Each returned row must include ActionRequired in addition to the stored columns,
                // because ProcessManyWorkCenterJobTrackingXMLFactory reads it unconditionally.
                return Find<string>(selectionFactory, new ProcessManyWorkCenterJobTrackingXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                // The XML mapper knows only "XML". A validation message from the procedure that
                // names any other field makes the mapper throw ArgumentException instead of
                // RepositoryValidationException.
                HandleSqlException(ex, selectionFactory);
            }
            // This line is not reached after a SqlException, because the handler always throws.
            return new List<WorkCenterJobTracking>();
        }       
        #endregion
        #region Exception Handling

        /// <summary>
        /// This method handles a SqlException.
        /// </summary>
        /// <param name=ex>The SqlException to handle.</param>
        /// <param name=mapper>An object instance that maps a DB parameter name to a business entity property name.</param>
        /// <exception cref=RepositoryValidationException>If validation occurs of business rules. <seealso cref=RepositoryValidationException/></exception> 
        /// <exception cref=ConcurrencyViolationException>If concurrency violation occurs</exception>  
        /// <exception cref=RepositoryFailureException>If there is a failure <see cref=RepositoryFailureException/></exception> 
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // SQL Server reports errors raised by RAISERROR or THROW with ad hoc message text as
            // number 50000, so only errors raised inside the stored procedures are sorted into
            // validation or concurrency here. Every other SqlException, including constraint,
            // timeout and connection errors, falls through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The stored procedure picks the error category through the RAISERROR state
                // argument, which must match an ErrorCodes value cast to byte. A 50000
                // error whose state matches neither case is not silently dropped. It falls out of
                // the switch and becomes a RepositoryFailureException.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error in the collection is read. Its message must have
                        // the form "parameterName:text", for example "jobID:Job does not exist".
                        // That example yields parts[0] = "jobID" and parts[1] = "Job does not
                        // exist". Any text after a second colon is not carried into the exception.
                        string[] parts = ex.Errors[0].Message.Split(':');
                        // The name before the colon must be one the given mapper knows, in the
                        // exact case the mapper switches on. Otherwise the mapper throws
                        // ArgumentException from inside this handler, and that exception replaces
                        // the validation error.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // The caller receives the whole server message here, not a single property
                        // name, because a concurrency violation concerns the record rather than
                        // one field.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reaching this line always throws, so this method never returns normally. Callers can
            // rely on that when they place a fallback return after their catch block.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
    #endregion

    #region IUpdateFactory
    /// <summary>
    /// This class provides the customer implementation of updating WorkCenterJobTracking entities.
    /// within the database.
    /// </summary>
    internal class WorkCenterJobTrackingUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WorkCenterJobTracking>
    {
        /// <summary>
        /// Constructs the db command.
        /// </summary>
        /// <param name=db>The Database instance.</param>
        /// <param name=workCenterJobTracking>The WorkCenterJobTracking to update.</param>
        /// <returns>The constructed DbCommand.</returns>
        public DbCommand ConstructUpdateCommand(Database db, WorkCenterJobTracking workCenterJobTracking)
        {
            // The update sends every column, including CreatedOn and CreatedBy. Whether stored
            // values are overwritten is up to UpdateWorkCenterJobTracking.
            DbCommand command = db.GetStoredProcCommand("UpdateWorkCenterJobTracking");
            // The identifier is passed as input here, in contrast to the insert, where it is an
            // output.
            db.AddInParameter(command, "workCenterJobTrackingID", DbType.Int64, workCenterJobTracking.WorkCenterJobTrackingID);
            db.AddInParameter(command, "workCenterTypeID", DbType.Int32, workCenterJobTracking.WorkCenterTypeID);
            db.AddInParameter(command, "workCenterID", DbType.Int32, workCenterJobTracking.WorkCenterID);
            db.AddInParameter(command, "workCenterRoutingID", DbType.Int32, workCenterJobTracking.WorkCenterRoutingID);
            db.AddInParameter(command, "analysisLocationID", DbType.Int32, workCenterJobTracking.AnalysisLocationID);
            db.AddInParameter(command, "jobID", DbType.Int64, workCenterJobTracking.JobID);
            // The null-handling pattern matches the insert factory, so both procedures receive the
            // same parameter set apart from the identifier's direction.
            if (workCenterJobTracking.ConnectingString == null)
            {
                db.AddInParameter(command, "connectingString", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "connectingString", DbType.String, workCenterJobTracking.ConnectingString);
            }
            db.AddInParameter(command, "sequence", DbType.Int32, workCenterJobTracking.Sequence);
            db.AddInParameter(command, "isValid", DbType.Boolean, workCenterJobTracking.IsValid);
            if (workCenterJobTracking.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, workCenterJobTracking.Flags);
            }
            if (workCenterJobTracking.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, workCenterJobTracking.LastUpdatedOn);
            }
            if (workCenterJobTracking.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, workCenterJobTracking.LastUpdatedBy);
            }
            if (workCenterJobTracking.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, workCenterJobTracking.CreatedOn);
            }
            if (workCenterJobTracking.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, workCenterJobTracking.CreatedBy);
            }
            return command;
        }

        /// <summary>
        /// Maps the db parameter to the business entity property.
        /// </summary>
        /// <param name=dbParameter>The parameter we're mapping to.</param>
        /// <returns>The string representation of the business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This mapper mirrors the insert mapper's names, because both procedures use the same
            // lowercase parameter names.
            switch (dbParameter)
            {
                case "workCenterJobTrackingID":
                    return "WorkCenterJobTrackingID";
                case "workCenterTypeID":
                    return "WorkCenterTypeID";
                case "workCenterID":
                    return "WorkCenterID";
                case "workCenterRoutingID":
                    return "WorkCenterRoutingID";
                case "analysisLocationID":
                    return "AnalysisLocationID";
                case "jobID":
                    return "JobID";
                case "connectingString":
                    return "ConnectingString";
                case "sequence":
                    return "Sequence";
                case "isValid":
                    return "IsValid";
                case "flags":
                    return "Flags";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    #endregion
}
