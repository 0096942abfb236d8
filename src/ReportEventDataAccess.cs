/*
 * Builds the stored-procedure commands that read, search, delete and insert ReportEvent rows, and
 * that send an XML string to ProcessManyReportEventXML, all through an Enterprise Library
 * Database. It also turns result rows back into ReportEvent objects. Each region pairs a command
 * factory, which names a procedure and adds its parameters, with either a row factory or, for
 * insert, a SetNewID step that reads the generated key back after execution. A row factory's
 * Construct copies the reader's current row into a new ReportEvent. Every command factory also
 * maps stored-procedure parameter names to ReportEvent property names and throws ArgumentException
 * for any name it does not know. None of the factory classes has fields, so one instance can build
 * any number of commands.
 */
#region Using Namespaces

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetAllFromReportEvent
    /// <summary>
    /// Builds the parameterless command that returns every ReportEvent row; rows from it are meant
    /// to be read with GetAllFromReportEventFactory.
    /// </summary>
    sealed class GetAllFromReportEventSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromReportEventSelectionFactory()
        {
        }

        /// <summary>
        /// The nullableIdentity argument is never read: the command is the bare procedure with no
        /// parameters, whatever value is passed in, including null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromReportEvent");
        }

        /// <summary>
        /// Because the command has no parameters there is nothing to translate, so every name,
        /// including null or empty, ends in the exception below.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The formatted resource text becomes the exception message, and the unknown name is
            // passed as the paramName argument so it shows up separately on the exception.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }

    /// <summary>
    /// Copies one result row of GetAllFromReportEvent into a ReportEvent; it expects all fifteen
    /// columns read below to be present in the result set.
    /// </summary>
    class GetAllFromReportEventFactory : IDomainObjectFactory<ReportEvent>
    {
        /// <summary>
        /// Reads only the reader's current row and never advances the reader, so the caller must
        /// have positioned it with Read first.
        /// </summary>
        public ReportEvent Construct(IDataReader reader)
        {
            ReportEvent item = new ReportEvent();
			
			int index;
            // GetOrdinal looks the column up by name, so the column order the procedure returns
            // does not matter, but a missing or renamed column makes GetOrdinal throw and the
            // whole row fails.
            index = reader.GetOrdinal("ReportEventID");
            // A NULL column is skipped rather than read, because the typed getters cannot return
            // NULL; the property then keeps whatever value new ReportEvent() gave it. For example,
            // a row whose ReportBatchEventID is NULL leaves item.ReportBatchEventID at its initial
            // value.
            if (!reader.IsDBNull(index)) item.ReportEventID = reader.GetInt32(reader.GetOrdinal("ReportEventID"));
            index = reader.GetOrdinal("ReportBatchEventID");
            if (!reader.IsDBNull(index)) item.ReportBatchEventID = reader.GetInt32(reader.GetOrdinal("ReportBatchEventID"));
            index = reader.GetOrdinal("Title");
            if (!reader.IsDBNull(index)) item.Title = reader.GetString(reader.GetOrdinal("Title"));
            index = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(index)) item.Description = reader.GetString(reader.GetOrdinal("Description"));
            index = reader.GetOrdinal("ReportType");
            if (!reader.IsDBNull(index)) item.ReportType = reader.GetString(reader.GetOrdinal("ReportType"));
            index = reader.GetOrdinal("ReportingTemplateID");
            if (!reader.IsDBNull(index)) item.ReportingTemplateID =  reader.GetInt32(reader.GetOrdinal("ReportingTemplateID"));
            index = reader.GetOrdinal("EmailTemplateID");
            if (!reader.IsDBNull(index)) item.EmailTemplateID =  reader.GetInt32(reader.GetOrdinal("EmailTemplateID"));
            index = reader.GetOrdinal("UseGlobal");
            // UseGlobal is read with GetBoolean, so the column must come back as a bit/boolean
            // value, not as a number or a string.
            if (!reader.IsDBNull(index)) item.UseGlobal = reader.GetBoolean(reader.GetOrdinal("UseGlobal"));
            index = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(index)) item.BelongsTo = reader.GetString(reader.GetOrdinal("BelongsTo"));
            index = reader.GetOrdinal("RecordID");
            // RecordID is the one 64-bit key in the row, so it is read with GetInt64; the other ID
            // columns use GetInt32.
            if (!reader.IsDBNull(index)) item.RecordID =  reader.GetInt64(reader.GetOrdinal("RecordID"));
            index = reader.GetOrdinal("JobReportsID");
            if (!reader.IsDBNull(index)) item.JobReportsID =  reader.GetInt32(reader.GetOrdinal("JobReportsID"));
            index = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(index)) item.Flags =  reader.GetInt32(reader.GetOrdinal("Flags"));
            index = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(index)) item.CreatedBy = reader.GetString(reader.GetOrdinal("CreatedBy"));
            index = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(index)) item.CreatedOn =  reader.GetDateTime(reader.GetOrdinal("CreatedOn"));
            index = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(index)) item.LastUpdatedBy = reader.GetString(reader.GetOrdinal("LastUpdatedBy"));
            index = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(index)) item.LastUpdatedOn =  reader.GetDateTime(reader.GetOrdinal("LastUpdatedOn"));

            // The returned object is fresh for each call, so rows never share an instance.
            return item;
        }
    }
    #endregion
    #region GetReportEventByReportEventID
    /// <summary>
    /// Builds the command that fetches a single ReportEvent by its key; its rows are read by
    /// GetReportEventByReportEventIDFactory.
    /// </summary>
    sealed class GetReportEventByReportEventIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public GetReportEventByReportEventIDSelectionFactory()
        {
        }

        /// <summary>
        /// The key is added as an Int32 input named ReportEventID, which is the only parameter the
        /// procedure receives.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, Int32 ReportEventID)
        {
            DbCommand command = db.GetStoredProcCommand("GetReportEventByReportEventID");
            
            db.AddInParameter(command, "ReportEventID", DbType.Int32, ReportEventID);
            
            return command;
        }

        /// <summary>
        /// Knows only the ReportEventID parameter, which maps to the property of the same name; any
        /// other name throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter) {
				case "ReportEventID":
                return "ReportEventID";
			default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    /// <summary>
    /// Reads the same fifteen columns, with the same NULL handling, as
    /// GetAllFromReportEventFactory, so both procedures must return the same column set.
    /// </summary>
    sealed class GetReportEventByReportEventIDFactory : IDomainObjectFactory<ReportEvent>
    {
        /// <summary>
        /// A missing column makes GetOrdinal throw; a NULL column leaves the matching property at
        /// its initial value.
        /// </summary>
        public ReportEvent Construct(IDataReader reader)
        {
            ReportEvent item = new ReportEvent();
			
			int index;
            index = reader.GetOrdinal("ReportEventID");
            if (!reader.IsDBNull(index)) item.ReportEventID = reader.GetInt32(reader.GetOrdinal("ReportEventID"));
            index = reader.GetOrdinal("ReportBatchEventID");
            if (!reader.IsDBNull(index)) item.ReportBatchEventID = reader.GetInt32(reader.GetOrdinal("ReportBatchEventID"));
            index = reader.GetOrdinal("Title");
            if (!reader.IsDBNull(index)) item.Title = reader.GetString(reader.GetOrdinal("Title"));
            index = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(index)) item.Description = reader.GetString(reader.GetOrdinal("Description"));
            index = reader.GetOrdinal("ReportType");
            if (!reader.IsDBNull(index)) item.ReportType = reader.GetString(reader.GetOrdinal("ReportType"));
            index = reader.GetOrdinal("ReportingTemplateID");
            if (!reader.IsDBNull(index)) item.ReportingTemplateID =  reader.GetInt32(reader.GetOrdinal("ReportingTemplateID"));
            index = reader.GetOrdinal("EmailTemplateID");
            if (!reader.IsDBNull(index)) item.EmailTemplateID =  reader.GetInt32(reader.GetOrdinal("EmailTemplateID"));
            index = reader.GetOrdinal("UseGlobal");
            if (!reader.IsDBNull(index)) item.UseGlobal = reader.GetBoolean(reader.GetOrdinal("UseGlobal"));
            index = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(index)) item.BelongsTo = reader.GetString(reader.GetOrdinal("BelongsTo"));
            index = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(index)) item.RecordID =  reader.GetInt64(reader.GetOrdinal("RecordID"));
            index = reader.GetOrdinal("JobReportsID");
            if (!reader.IsDBNull(index)) item.JobReportsID =  reader.GetInt32(reader.GetOrdinal("JobReportsID"));
            index = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(index)) item.Flags =  reader.GetInt32(reader.GetOrdinal("Flags"));
            index = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(index)) item.CreatedBy = reader.GetString(reader.GetOrdinal("CreatedBy"));
            index = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(index)) item.CreatedOn =  reader.GetDateTime(reader.GetOrdinal("CreatedOn"));
            index = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(index)) item.LastUpdatedBy = reader.GetString(reader.GetOrdinal("LastUpdatedBy"));
            index = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(index)) item.LastUpdatedOn =  reader.GetDateTime(reader.GetOrdinal("LastUpdatedOn"));

            return item;
        }
    }
    #endregion
    #region GetReportEventSearch
    /// <summary>
    /// Builds the paged search command from a GetReportEventSearchIdentity; its rows are read by
    /// GetReportEventSearchFactory.
    /// </summary>
    sealed class GetReportEventSearchSelectionFactory : ISelectionFactory<GetReportEventSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetReportEventSearchSelectionFactory()
        {
        }

        /// <summary>
        /// All fourteen filter, paging and sort values are added as inputs, each with a DbType that
        /// matches the identity property's type.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetReportEventSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetReportEventSearch");
            
            // Unlike the insert factory, the search adds each value as it stands with no null
            // branch, so a filter the caller leaves null reaches the procedure as a parameter
            // holding null.
            db.AddInParameter(command, "reportEventID", DbType.Int32, domainObject.ReportEventID);
            db.AddInParameter(command, "reportBatchEventID", DbType.Int32, domainObject.ReportBatchEventID);
            db.AddInParameter(command, "title", DbType.String, domainObject.Title);
            db.AddInParameter(command, "description", DbType.String, domainObject.Description);
            db.AddInParameter(command, "reportType", DbType.String, domainObject.ReportType);
            db.AddInParameter(command, "reportingTemplateID", DbType.Int32, domainObject.ReportingTemplateID);
            db.AddInParameter(command, "emailTemplateID", DbType.Int32, domainObject.EmailTemplateID);
            db.AddInParameter(command, "useGlobal", DbType.Boolean, domainObject.UseGlobal);
            db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
            // recordID goes out as Int64 to match the Int64? property; the other ID filters are
            // Int32.
            db.AddInParameter(command, "recordID", DbType.Int64, domainObject.RecordID);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            // currentPage, pageSize and sortBy are passed through unchanged and unchecked, so
            // zero, negative or null paging values reach the procedure as given.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            
            return command;
        }

        /// <summary>
        /// Maps the lower-camel-case parameter names to the Pascal-case properties of
        /// GetReportEventSearchIdentity, for example "sortBy" to "SortBy". The match is
        /// case-sensitive, so "SortBy" itself throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter) {
				case "reportEventID":
                return "ReportEventID";
				case "reportBatchEventID":
                return "ReportBatchEventID";
				case "title":
                return "Title";
				case "description":
                return "Description";
				case "reportType":
                return "ReportType";
				case "reportingTemplateID":
                return "ReportingTemplateID";
				case "emailTemplateID":
                return "EmailTemplateID";
				case "useGlobal":
                return "UseGlobal";
				case "belongsTo":
                return "BelongsTo";
				case "recordID":
                return "RecordID";
				case "flags":
                return "Flags";
				case "currentPage":
                return "CurrentPage";
				case "pageSize":
                return "PageSize";
				case "sortBy":
                return "SortBy";
			default:
                // A name outside the fourteen above throws, including "jobReportsID", which the
                // search does not take as a parameter.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    /// <summary>
    /// Reads the fifteen ReportEvent columns plus RCount, so the search procedure must return
    /// RCount on every row or GetOrdinal throws.
    /// </summary>
    class GetReportEventSearchFactory : IDomainObjectFactory<ReportEvent>
    {
        public ReportEvent Construct(IDataReader reader)
        {
            ReportEvent item = new ReportEvent();
			
			int index;
            // RCount is read first and only here; the other row factories do not read it.
            index = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(index)) item.RCount = reader.GetInt32(reader.GetOrdinal("RCount"));
            index = reader.GetOrdinal("ReportEventID");
            if (!reader.IsDBNull(index)) item.ReportEventID = reader.GetInt32(reader.GetOrdinal("ReportEventID"));
            index = reader.GetOrdinal("ReportBatchEventID");
            if (!reader.IsDBNull(index)) item.ReportBatchEventID = reader.GetInt32(reader.GetOrdinal("ReportBatchEventID"));
            index = reader.GetOrdinal("Title");
            if (!reader.IsDBNull(index)) item.Title = reader.GetString(reader.GetOrdinal("Title"));
            index = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(index)) item.Description = reader.GetString(reader.GetOrdinal("Description"));
            index = reader.GetOrdinal("ReportType");
            if (!reader.IsDBNull(index)) item.ReportType = reader.GetString(reader.GetOrdinal("ReportType"));
            index = reader.GetOrdinal("ReportingTemplateID");
            if (!reader.IsDBNull(index)) item.ReportingTemplateID =  reader.GetInt32(reader.GetOrdinal("ReportingTemplateID"));
            index = reader.GetOrdinal("EmailTemplateID");
            if (!reader.IsDBNull(index)) item.EmailTemplateID =  reader.GetInt32(reader.GetOrdinal("EmailTemplateID"));
            index = reader.GetOrdinal("UseGlobal");
            if (!reader.IsDBNull(index)) item.UseGlobal = reader.GetBoolean(reader.GetOrdinal("UseGlobal"));
            index = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(index)) item.BelongsTo = reader.GetString(reader.GetOrdinal("BelongsTo"));
            index = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(index)) item.RecordID =  reader.GetInt64(reader.GetOrdinal("RecordID"));
            index = reader.GetOrdinal("JobReportsID");
            if (!reader.IsDBNull(index)) item.JobReportsID =  reader.GetInt32(reader.GetOrdinal("JobReportsID"));
            index = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(index)) item.Flags =  reader.GetInt32(reader.GetOrdinal("Flags"));
            index = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(index)) item.CreatedBy = reader.GetString(reader.GetOrdinal("CreatedBy"));
            index = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(index)) item.CreatedOn =  reader.GetDateTime(reader.GetOrdinal("CreatedOn"));
            index = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(index)) item.LastUpdatedBy = reader.GetString(reader.GetOrdinal("LastUpdatedBy"));
            index = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(index)) item.LastUpdatedOn =  reader.GetDateTime(reader.GetOrdinal("LastUpdatedOn"));

            return item;
        }
    }

    /// <summary>
    /// Carries the search arguments from the caller into GetReportEventSearchSelectionFactory;
    /// every value type is nullable so a caller can leave any filter unset.
    /// </summary>
    class GetReportEventSearchIdentity
    {
        /// <summary>
        /// Copies each argument to the property of the same name, one to one, with no checks or
        /// defaults, so a null here stays null in the command.
        /// </summary>
        public GetReportEventSearchIdentity(Int32? reportEventID, Int32? reportBatchEventID, String title, String description, String reportType, Int32? reportingTemplateID, Int32? emailTemplateID, Boolean? useGlobal, String belongsTo, Int64? recordID, Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            this.ReportEventID = reportEventID;
            this.ReportBatchEventID = reportBatchEventID;
            this.Title = title;
            this.Description = description;
            this.ReportType = reportType;
            this.ReportingTemplateID = reportingTemplateID;
            this.EmailTemplateID = emailTemplateID;
            this.UseGlobal = useGlobal;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }


        public Int32? ReportEventID { get; set; }
        public Int32? ReportBatchEventID { get; set; }
        public String Title { get; set; }
        public String Description { get; set; }
        public String ReportType { get; set; }
        public Int32? ReportingTemplateID { get; set; }
        public Int32? EmailTemplateID { get; set; }
        public Boolean? UseGlobal { get; set; }
        public String BelongsTo { get; set; }
        public Int64? RecordID { get; set; }
        public Int32? Flags { get; set; }
        public Int32? CurrentPage { get; set; }
        public Int32? PageSize { get; set; }
        public String SortBy { get; set; }
    }
    #endregion
    #region ReportEventDelete
    /// <summary>
    /// Builds the command that removes one ReportEvent by its key.
    /// </summary>
    sealed class ReportEventDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public ReportEventDeleteFactory()
        {
        }

        /// <summary>
        /// The only input is the Int32 key; the command returns nothing to read, and how many rows
        /// it affects depends on the procedure.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, Int32 ReportEventID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteReportEvent");
            
            db.AddInParameter(command, "ReportEventID", DbType.Int32, ReportEventID);
            
            return command;
        }

        /// <summary>
        /// Only ReportEventID is known; any other parameter name throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter) {
				case "ReportEventID":
                return "ReportEventID";
			default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    #endregion
    #region ReportEventInsert
    /// <summary>
    /// Builds the insert command from a ReportEvent and, once that command has run, copies the
    /// generated key back onto the same object through SetNewID.
    /// </summary>
    sealed class ReportEventInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ReportEvent>
    {
        public ReportEventInsertFactory()
        {
        }

        /// <summary>
        /// Adds every column except the key as an input, then adds the key as an output;
        /// reportEvent.ReportEventID is never sent.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ReportEvent reportEvent)
        {
            DbCommand command = db.GetStoredProcCommand("InsertReportEvent");
            
            // ReportBatchEventID is added directly with no null branch, unlike most of the values
            // below.
            db.AddInParameter(command, "reportBatchEventID", DbType.Int32, reportEvent.ReportBatchEventID);
            // A null value takes the overload with no value argument, so the parameter is still
            // declared and the procedure always receives the full set of named inputs. For
            // example, Title null adds "title" with no value, while Title "Q1" adds "title"
            // holding "Q1".
            if (reportEvent.Title == null)
            {
                db.AddInParameter(command, "title", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "title", DbType.String, reportEvent.Title);
            }
            if (reportEvent.Description == null)
            {
                db.AddInParameter(command, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "description", DbType.String, reportEvent.Description);
            }
            if (reportEvent.ReportType == null)
            {
                db.AddInParameter(command, "reportType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "reportType", DbType.String, reportEvent.ReportType);
            }
            if (reportEvent.ReportingTemplateID == null)
            {
                db.AddInParameter(command, "reportingTemplateID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "reportingTemplateID", DbType.Int32, reportEvent.ReportingTemplateID);
            }
            if (reportEvent.EmailTemplateID == null)
            {
                db.AddInParameter(command, "emailTemplateID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "emailTemplateID", DbType.Int32, reportEvent.EmailTemplateID);
            }
            // UseGlobal, like ReportBatchEventID, is added without a null branch.
            db.AddInParameter(command, "useGlobal", DbType.Boolean, reportEvent.UseGlobal);
            if (reportEvent.BelongsTo == null)
            {
                db.AddInParameter(command, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "belongsTo", DbType.String, reportEvent.BelongsTo);
            }
            // RecordID is declared as Int64 here and as an Int32 nowhere, matching the GetInt64
            // read in the row factories.
            if (reportEvent.RecordID == null)
            {
                db.AddInParameter(command, "recordID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "recordID", DbType.Int64, reportEvent.RecordID);
            }
            if (reportEvent.JobReportsID == null)
            {
                db.AddInParameter(command, "jobReportsID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "jobReportsID", DbType.Int32, reportEvent.JobReportsID);
            }
            if (reportEvent.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, reportEvent.Flags);
            }
            if (reportEvent.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, reportEvent.CreatedBy);
            }
            // The audit fields are taken from the object as given; nothing here fills in a creator
            // or a timestamp.
            if (reportEvent.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, reportEvent.CreatedOn);
            }
            if (reportEvent.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, reportEvent.LastUpdatedBy);
            }
            if (reportEvent.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, reportEvent.LastUpdatedOn);
            }
            // The key comes back through an output parameter; size 4 is the byte width of an
            // Int32, and its value can only be read after the command has executed.
            db.AddOutParameter(command, "reportEventID", DbType.Int32, 4);
            
            return command;
        }

        /// <summary>
        /// Must run after the command from ConstructInsertCommand has executed on the same
        /// DbCommand; before that the output parameter holds no value.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ReportEvent reportEvent)
        {
            // The direct (Int32) cast needs the procedure to set the output to an integer; a null
            // or non-integer value makes the cast throw, and then the key is not changed.
            Int32 newID = (Int32)db.GetParameterValue(command, "ReportEventID");
            // Writes the new key onto the object that was inserted, so the caller's reference now
            // carries the database ID.
            reportEvent.ReportEventID = newID;
        }

        /// <summary>
        /// Covers every parameter the insert command declares, the output reportEventID included,
        /// so a name in a database error can be traced back to a ReportEvent property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter) {
				case "reportEventID":
                return "ReportEventID";
				case "reportBatchEventID":
                return "ReportBatchEventID";
				case "title":
                return "Title";
				case "description":
                return "Description";
				case "reportType":
                return "ReportType";
				case "reportingTemplateID":
                return "ReportingTemplateID";
				case "emailTemplateID":
                return "EmailTemplateID";
				case "useGlobal":
                return "UseGlobal";
				case "belongsTo":
                return "BelongsTo";
				case "recordID":
                return "RecordID";
				case "jobReportsID":
                return "JobReportsID";
				case "flags":
                return "Flags";
				case "createdBy":
                return "CreatedBy";
				case "createdOn":
                return "CreatedOn";
				case "lastUpdatedBy":
                return "LastUpdatedBy";
				case "lastUpdatedOn":
                return "LastUpdatedOn";
			default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    #endregion
    #region ProcessManyReportEventXML
    /// <summary>
    /// Builds the command that hands one XML string to ProcessManyReportEventXML; the rows it
    /// returns are read by ProcessManyReportEventXMLFactory.
    /// </summary>
    sealed class ProcessManyReportEventXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        public ProcessManyReportEventXMLSelectionFactory()
        {
        }

        /// <summary>
        /// The whole XML document goes in as a single String parameter named XML; this code neither
        /// builds nor checks it, and null or empty text is passed on as given.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, String itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyReportEventXML");
            
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            
            return command;
        }

        /// <summary>
        /// XML maps to itself; this is the only mapper here whose exception carries the bare
        /// parameter name as its message rather than the formatted resource text.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter) {
				case "XML":
                return "XML";
			default:
                throw new ArgumentException(dbParameter);
            }
        }
    }

    /// <summary>
    /// Reads the fifteen ReportEvent columns plus ActionRequired, so the procedure's result set
    /// must include ActionRequired as well.
    /// </summary>
    class ProcessManyReportEventXMLFactory : IDomainObjectFactory<ReportEvent>
    {
        public ReportEvent Construct(IDataReader reader)
        {
            ReportEvent item = new ReportEvent();
			
			int index;
            index = reader.GetOrdinal("ReportEventID");
            if (!reader.IsDBNull(index)) item.ReportEventID = reader.GetInt32(reader.GetOrdinal("ReportEventID"));
            index = reader.GetOrdinal("ReportBatchEventID");
            if (!reader.IsDBNull(index)) item.ReportBatchEventID = reader.GetInt32(reader.GetOrdinal("ReportBatchEventID"));
            index = reader.GetOrdinal("Title");
            if (!reader.IsDBNull(index)) item.Title = reader.GetString(reader.GetOrdinal("Title"));
            index = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(index)) item.Description = reader.GetString(reader.GetOrdinal("Description"));
            index = reader.GetOrdinal("ReportType");
            if (!reader.IsDBNull(index)) item.ReportType = reader.GetString(reader.GetOrdinal("ReportType"));
            index = reader.GetOrdinal("ReportingTemplateID");
            if (!reader.IsDBNull(index)) item.ReportingTemplateID =  reader.GetInt32(reader.GetOrdinal("ReportingTemplateID"));
            index = reader.GetOrdinal("EmailTemplateID");
            if (!reader.IsDBNull(index)) item.EmailTemplateID =  reader.GetInt32(reader.GetOrdinal("EmailTemplateID"));
            index = reader.GetOrdinal("UseGlobal");
            if (!reader.IsDBNull(index)) item.UseGlobal = reader.GetBoolean(reader.GetOrdinal("UseGlobal"));
            index = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(index)) item.BelongsTo = reader.GetString(reader.GetOrdinal("BelongsTo"));
            index = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(index)) item.RecordID =  reader.GetInt64(reader.GetOrdinal("RecordID"));
            index = reader.GetOrdinal("JobReportsID");
            if (!reader.IsDBNull(index)) item.JobReportsID =  reader.GetInt32(reader.GetOrdinal("JobReportsID"));
            index = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(index)) item.Flags =  reader.GetInt32(reader.GetOrdinal("Flags"));
            index = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(index)) item.CreatedBy = reader.GetString(reader.GetOrdinal("CreatedBy"));
            index = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(index)) item.CreatedOn =  reader.GetDateTime(reader.GetOrdinal("CreatedOn"));
            index = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(index)) item.LastUpdatedBy = reader.GetString(reader.GetOrdinal("LastUpdatedBy"));
            index = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(index)) item.LastUpdatedOn =  reader.GetDateTime(reader.GetOrdinal("LastUpdatedOn"));
            // ActionRequired is read as a string and only by this factory; a NULL value leaves the
            // property at its initial value.
            index = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(index)) item.ActionRequired = reader.GetString(reader.GetOrdinal("ActionRequired"));

            return item;
        }
    }
    #endregion
}
