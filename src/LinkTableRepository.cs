/*
 * Provides database access for link records through a repository built on a generic base class.
 * Each record carries source, source ID, target and target ID values. Public methods create a
 * command factory and pass it, with their arguments, to an inherited find, add, remove or save
 * operation, then reuse it in HandleSqlException to map a failing parameter name back to a
 * property. Selection factories build the stored-procedure calls, and domain-object factories read
 * one result row into a LinkTable. GetLinkTableSearchIdentity bundles the search and paging
 * arguments into the single value that a selection factory accepts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository over LinkTable whose public methods route every SqlException through
    /// HandleSqlException, so callers receive repository exceptions rather than raw SQL errors.
    /// </summary>
    public sealed class LinkTableRepository
        : Repository<LinkTable>
    {
        public LinkTableRepository(string databaseName) : base(databaseName)
        {
        }

        public List<LinkTable> GetAllFromLinkTable()
        {
            // Declared outside the try block so the catch can hand this same factory to
            // HandleSqlException. Its mapper rejects every name, because this query has no
            // parameters.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromLinkTableSelectionFactory();

            try
            {
                // Empty placeholder required by the generic selection signature;
                // ConstructSelectCommand never reads it.
                NullableIdentity parameters = new NullableIdentity();

                return Find(factory, new GetAllFromLinkTableFactory(), parameters);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<LinkTable>();
        }

        public LinkTable GetLinkTableBySource(string SourceField)
        {
            ISelectionFactory<string> factory = new GetLinkTableBySourceSelectionFactory();

            try
            {
                // SourceField is the only criterion sent to the procedure. FindOne uses the
                // selection factory to build the command and GetLinkTableBySourceFactory to build
                // the entity from the row.
                return base.FindOne(factory, new GetLinkTableBySourceFactory(), SourceField);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new LinkTable();
        }

        public List<LinkTable> GetLinkTableSearch(string source, string sourceID, string target, string targetID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetLinkTableSearchIdentity> factory = new GetLinkTableSearchSelectionFactory();

            try
            {
                // The eight arguments are copied into one identity object, in the same order in
                // which the selection factory later adds them as procedure parameters.
                GetLinkTableSearchIdentity parameters =
                    new GetLinkTableSearchIdentity(
                            source,
                            sourceID,
                            target,
                            targetID,
                            active,
                            currentPage,
                            pageSize,
                            sortBy);

                // GetLinkTableSearchFactory is used here because it also reads the RCount column
                // that the search result carries.
                return Find(factory, new GetLinkTableSearchFactory(), parameters);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<LinkTable>();
        }

        public void Add(LinkTable linkTable)
        {
            LinkTableInsertFactory factory = new LinkTableInsertFactory();

            try
            {
                // base.Add runs the command built by LinkTableInsertFactory. The same factory
                // instance then serves as the mapper if the insert raises a validation error.
                base.Add(factory, linkTable);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Takes the whole entity rather than a single value, because the delete factory reads
        /// Source, SourceID, Target and TargetID from it.
        /// </summary>
        public void Remove(LinkTable Source)
        {
            IDeleteFactory<LinkTable> factory = new LinkTableDeleteFactory();

            try
            {
                base.Remove(factory, Source);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(LinkTable linkTable)
        {
            LinkTableUpdateFactory factory = new LinkTableUpdateFactory();

            try
            {
                // This two-argument call resolves to the inherited Save overload, not back to this
                // method.
                Save(factory, linkTable);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Always throws. The SQL error number and state decide which repository exception replaces
        /// the SqlException: validation state, concurrency state, or anything else. The mapper
        /// argument is the factory that built the failing command, so parameter names are
        /// translated with that command's own vocabulary.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Domain rule violation
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError &&
                ex.State == SQLServer.ErrorCodes.ValidationError)
            {
                // The first error's message is expected as 'parameter:text'. For example,
                // 'sourceID:Required' gives parameter 'sourceID' and text 'Required'. The mapper
                // turns the parameter into 'SourceID' before the exception is thrown.
                string[] messageParts = ex.Errors[0].Message.Split(':');
                throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
            }

            // Concurrency violation
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError &&
                ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
            {
                // Preserves the server's message and keeps the SqlException as the inner
                // exception.
                throw new ConcurrencyViolationException(ex.Message, ex);
            }

            // If neither of the above, a database failure caused the exception
            throw new RepositoryFailureException(ex);
        }
    }

    /// <summary>
    /// Reads the current row of a result set into a new LinkTable. It never calls Read, so the
    /// caller must already have positioned the reader on a row.
    /// </summary>
    internal class GetAllFromLinkTableFactory
        : IDomainObjectFactory<LinkTable>
    {
        public LinkTable Construct(IDataReader reader)
        {
            LinkTable linkTable = new LinkTable();

            // Columns are found by name, so their order in the result set doesn't matter. Each
            // NULL column is skipped, leaving that property at the value new LinkTable() gave it.
            int sourceIndex = reader.GetOrdinal("Source");
            if (!reader.IsDBNull(sourceIndex))
                linkTable.Source = reader.GetString(sourceIndex);

            int sourceIDIndex = reader.GetOrdinal("SourceID");
            if (!reader.IsDBNull(sourceIDIndex))
                linkTable.SourceID = reader.GetString(sourceIDIndex);

            int targetIndex = reader.GetOrdinal("Target");
            if (!reader.IsDBNull(targetIndex))
                linkTable.Target = reader.GetString(targetIndex);

            int targetIDIndex = reader.GetOrdinal("TargetID");
            if (!reader.IsDBNull(targetIDIndex))
                linkTable.TargetID = reader.GetString(targetIDIndex);

            // GetBoolean here, and GetDateTime and GetInt32 below, are typed reads. The column
            // must hold a matching type or the read throws InvalidCastException.
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
                linkTable.Active = reader.GetBoolean(activeIndex);

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
                linkTable.CreatedOn = reader.GetDateTime(createdOnIndex);

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                linkTable.CreatedBy = reader.GetString(createdByIndex);

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
                linkTable.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
                linkTable.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
                linkTable.Flags = reader.GetInt32(flagsIndex);

            return linkTable;
        }
    }
    /// <summary>
    /// Selection factory for the all-rows query. The command is the bare procedure with no
    /// parameters, and the NullableIdentity argument is never read.
    /// </summary>
    internal sealed class GetAllFromLinkTableSelectionFactory
        : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromLinkTableSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromLinkTable");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This command has no parameter names, so every name is rejected with
            // ArgumentException, whatever value is passed.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }

    /// <summary>
    /// Reads the single row returned by the lookup on source, one column at a time. Each NULL
    /// column is skipped so its property keeps its default.
    /// </summary>
    internal sealed class GetLinkTableBySourceFactory
        : IDomainObjectFactory<LinkTable>
    {
        public LinkTable Construct(IDataReader reader)
        {
            LinkTable linkTable = new LinkTable();

            int sourceIndex = reader.GetOrdinal("Source");
            if (!reader.IsDBNull(sourceIndex))
                linkTable.Source = reader.GetString(sourceIndex);

            int sourceIDIndex = reader.GetOrdinal("SourceID");
            if (!reader.IsDBNull(sourceIDIndex))
                linkTable.SourceID = reader.GetString(sourceIDIndex);

            int targetIndex = reader.GetOrdinal("Target");
            if (!reader.IsDBNull(targetIndex))
                linkTable.Target = reader.GetString(targetIndex);

            int targetIDIndex = reader.GetOrdinal("TargetID");
            if (!reader.IsDBNull(targetIDIndex))
                linkTable.TargetID = reader.GetString(targetIDIndex);

            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
                linkTable.Active = reader.GetBoolean(activeIndex);

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
                linkTable.CreatedOn = reader.GetDateTime(createdOnIndex);

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                linkTable.CreatedBy = reader.GetString(createdByIndex);

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
                linkTable.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
                linkTable.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
                linkTable.Flags = reader.GetInt32(flagsIndex);

            return linkTable;
        }
    }
    internal sealed class GetLinkTableBySourceSelectionFactory
        : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public GetLinkTableBySourceSelectionFactory()
        {
        }

        /// <summary>
        /// The procedure parameter is spelled 'Source' with a capital S, unlike the lower-case
        /// names in the other factories. The mapper below checks that exact spelling.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string Source)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetLinkTableBySource");

            db.AddInParameter(dbCommand, "Source", DbType.String, Source);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // String equality is case-sensitive, so only 'Source' maps; 'source' falls through to
            // the ArgumentException.
            if (dbParameter == "Source") return "Source";
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }

    /// <summary>
    /// Reads search rows. Besides the entity columns it reads RCount into the LinkTable, so the
    /// search result set must contain that column or GetOrdinal fails.
    /// </summary>
    internal class GetLinkTableSearchFactory
        : IDomainObjectFactory<LinkTable>
    {
        public LinkTable Construct(IDataReader reader)
        {
            LinkTable linkTable = new LinkTable();

            // RCount is read first, but because every column is located by name, the reading order
            // doesn't depend on column positions.
            int rCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountIndex))
                linkTable.RCount = reader.GetInt32(rCountIndex);

            int sourceIndex = reader.GetOrdinal("Source");
            if (!reader.IsDBNull(sourceIndex))
                linkTable.Source = reader.GetString(sourceIndex);

            int sourceIDIndex = reader.GetOrdinal("SourceID");
            if (!reader.IsDBNull(sourceIDIndex))
                linkTable.SourceID = reader.GetString(sourceIDIndex);

            int targetIndex = reader.GetOrdinal("Target");
            if (!reader.IsDBNull(targetIndex))
                linkTable.Target = reader.GetString(targetIndex);

            int targetIDIndex = reader.GetOrdinal("TargetID");
            if (!reader.IsDBNull(targetIDIndex))
                linkTable.TargetID = reader.GetString(targetIDIndex);

            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
                linkTable.Active = reader.GetBoolean(activeIndex);

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
                linkTable.CreatedOn = reader.GetDateTime(createdOnIndex);

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                linkTable.CreatedBy = reader.GetString(createdByIndex);

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
                linkTable.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
                linkTable.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
                linkTable.Flags = reader.GetInt32(flagsIndex);

            return linkTable;
        }
    }
    /// <summary>
    /// Holds the search filters and paging settings as one object, because ISelectionFactory
    /// accepts a single argument. Its properties stay settable after construction.
    /// </summary>
    internal class GetLinkTableSearchIdentity
    {
        public GetLinkTableSearchIdentity(
            string source,
            string sourceID,
            string target,
            string targetID,
            bool? active,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            Source = source;
            SourceID = sourceID;
            Target = target;
            TargetID = targetID;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #region Properties
        public string Source { get; set; }

        public string SourceID { get; set; }

        public string Target { get; set; }

        public string TargetID { get; set; }

        public bool? Active { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }

        #endregion
    }
    internal sealed class GetLinkTableSearchSelectionFactory
        : ISelectionFactory<GetLinkTableSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetLinkTableSearchSelectionFactory()
        {
        }

        /// <summary>
        /// Every property is added as an input parameter whether or not it is null, with no null
        /// branch like the insert factory has. A null int? or bool? is boxed to a null object
        /// before it reaches AddInParameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetLinkTableSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetLinkTableSearch");

            db.AddInParameter(dbCommand, "source", DbType.String, domainObject.Source);
            db.AddInParameter(dbCommand, "sourceID", DbType.String, domainObject.SourceID);
            db.AddInParameter(dbCommand, "target", DbType.String, domainObject.Target);
            db.AddInParameter(dbCommand, "targetID", DbType.String, domainObject.TargetID);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Maps the search parameter names to GetLinkTableSearchIdentity property names, because
        /// that object, not a LinkTable, supplies the values.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "source": return "Source";
                case "sourceID": return "SourceID";
                case "target": return "Target";
                case "targetID": return "TargetID";
                case "active": return "Active";
                case "currentPage": return "CurrentPage";
                case "pageSize": return "PageSize";
                case "sortBy": return "SortBy";
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    /// <summary>
    /// Builds the delete call from four fields of a LinkTable; the entity's other fields are not
    /// sent.
    /// </summary>
    internal sealed class LinkTableDeleteFactory
        : IDeleteFactory<LinkTable>, IDbToBusinessEntityNameMapper
    {
        public LinkTableDeleteFactory()
        {
        }

        /// <summary>
        /// The parameter named Source is the whole LinkTable, so Source.Source is its Source
        /// property.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, LinkTable Source)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteLinkTable");

            db.AddInParameter(dbCommand, "source", DbType.String, Source.Source);
            db.AddInParameter(dbCommand, "sourceID", DbType.String, Source.SourceID);
            db.AddInParameter(dbCommand, "target", DbType.String, Source.Target);
            db.AddInParameter(dbCommand, "targetID", DbType.String, Source.TargetID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "source": return "Source";
                case "sourceID": return "SourceID";
                case "target": return "Target";
                case "targetID": return "TargetID";
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    internal sealed class LinkTableInsertFactory
        : IDbToBusinessEntityNameMapper, IInsertFactory<LinkTable>
    {
        public LinkTableInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, LinkTable linkTable)
        {
            // Each of the ten properties becomes an input parameter. A null property adds the
            // parameter typed but without a value; otherwise the property's value is attached.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertLinkTable");

            if (linkTable.Source == null)
                db.AddInParameter(dbCommand, "source", DbType.String);
            else
                 db.AddInParameter(dbCommand, "source", DbType.String, linkTable.Source);
            if (linkTable.SourceID == null)
                db.AddInParameter(dbCommand, "sourceID", DbType.String);
            else
                 db.AddInParameter(dbCommand, "sourceID", DbType.String, linkTable.SourceID);
            if (linkTable.Target == null)
                db.AddInParameter(dbCommand, "target", DbType.String);
            else
                 db.AddInParameter(dbCommand, "target", DbType.String, linkTable.Target);
            if (linkTable.TargetID == null)
                db.AddInParameter(dbCommand, "targetID", DbType.String);
            else
                 db.AddInParameter(dbCommand, "targetID", DbType.String, linkTable.TargetID);
            // Active, CreatedOn, LastUpdatedOn and Flags are compared with null like the string
            // fields, so the same typed-but-valueless parameter is used when they are unset.
            if (linkTable.Active == null)
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            else
                 db.AddInParameter(dbCommand, "active", DbType.Boolean, linkTable.Active);
            if (linkTable.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                 db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, linkTable.CreatedOn);
            if (linkTable.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                 db.AddInParameter(dbCommand, "createdBy", DbType.String, linkTable.CreatedBy);
            if (linkTable.LastUpdatedOn == null)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                 db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, linkTable.LastUpdatedOn);
            if (linkTable.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                 db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, linkTable.LastUpdatedBy);
            if (linkTable.Flags == null)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                 db.AddInParameter(dbCommand, "flags", DbType.Int32, linkTable.Flags);

            return dbCommand;
        }

        public void SetNewID(Database db, DbCommand command, LinkTable linkTable)
        {
            string newID = (string)db.GetParameterValue(command, "Source");
            linkTable.Source = newID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // These cases list the same ten names that ConstructInsertCommand adds, so a
            // validation message naming any insert parameter resolves to a LinkTable property.
            switch (dbParameter)
            {
                case "source": return "Source";
                case "sourceID": return "SourceID";
                case "target": return "Target";
                case "targetID": return "TargetID";
                case "active": return "Active";
                case "createdOn": return "CreatedOn";
                case "createdBy": return "CreatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "flags": return "Flags";
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
