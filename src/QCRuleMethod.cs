/*
 * Reads and writes QCRuleMethod rows through named stored procedures using the Enterprise Library
 * Database object. QCRuleMethodRepository is the public entry point: each of its methods creates a
 * matching factory and hands it to the base Repository. The factories split the work. Selection,
 * insert and delete factories build the DbCommand, and the two reader factories turn each result
 * row into an entity. Every factory also implements IDbToBusinessEntityNameMapper, and the
 * repository reuses that same instance in HandleSqlException. There it turns the parameter name
 * carried in a server validation error into an entity property name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds one QCRuleMethod from the reader's current row for the all-rows query; it never calls
    /// Read, so whoever calls it must already have the reader positioned on a row.
    /// </summary>
    internal class GetAllFromQCRuleMethodFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod>
    {
        public BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod Construct(System.Data.IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod qCRuleMethod  = new BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod();
            // Columns are found by name rather than position, so their order in the result set
            // does not matter. All ten names must be present, or GetOrdinal throws.
            int ordinal = 0;
			ordinal = reader.GetOrdinal("Active");
			// A NULL column leaves the property at whatever the QCRuleMethod constructor set, so
			// callers cannot tell a NULL from a never-set value; the same check guards every
			// column below.
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.Active = reader.GetBoolean(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.Flags = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.LocationID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("QCRuleMethodID");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.QCRuleMethodID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("QCRuleMethodName");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.QCRuleMethodName = reader.GetString(ordinal);
			}
			// The column name is spelled "Sequance" and must match the result set exactly, as must
			// the property of the same spelling.
			ordinal = reader.GetOrdinal("Sequance");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.Sequance = reader.GetInt32(ordinal);
			}
            return qCRuleMethod;
        }

    }

    /// <summary>
    /// Supplies the command for the all-rows query; the NullableIdentity argument is accepted to
    /// fit ISelectionFactory but is not used, because the procedure gets no parameters.
    /// </summary>
    internal sealed class GetAllFromQCRuleMethodSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Factory Methods

        #region ConstructSelectCommand

        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromQCRuleMethod");
        }

        #endregion

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This query has no parameters, so no name can map and every input throws. A
            // validation error raised during the all-rows query therefore reaches the caller as an
            // ArgumentException rather than a RepositoryValidationException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }

    /// <summary>
    /// Maps columns to properties exactly as GetAllFromQCRuleMethodFactory does, column for column,
    /// and is used by the by-ID lookup; a change to either result set needs both readers kept in
    /// step.
    /// </summary>
    internal class GetQCRuleMethodByQCRuleMethodIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod>
    {
        public BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod Construct(System.Data.IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod qCRuleMethod  = new BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod();
            int ordinal = 0;
			ordinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.Active = reader.GetBoolean(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.Flags = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.LocationID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("QCRuleMethodID");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.QCRuleMethodID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("QCRuleMethodName");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.QCRuleMethodName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Sequance");
			if (!reader.IsDBNull(ordinal))
			{
				qCRuleMethod.Sequance = reader.GetInt32(ordinal);
			}
            return qCRuleMethod;
        }

    }

    internal sealed class GetQCRuleMethodByQCRuleMethodIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Factory Methods

        #region ConstructSelectCommand

        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, int qCRuleMethodID)
        {
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("GetQCRuleMethodByQCRuleMethodID");
            // This name must match both the procedure's parameter and the mapper's case label
            // below. HandleSqlException passes the name it finds in the server's error text
            // through that mapper.
            db.AddInParameter(cmd, "qCRuleMethodID", System.Data.DbType.Int32, qCRuleMethodID);
            return cmd;
        }

        #endregion

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Returns the name unchanged, so a validation exception from this lookup carries
                // "qCRuleMethodID" as its property name rather than the entity's "QCRuleMethodID".
                case "qCRuleMethodID":
                    return "qCRuleMethodID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }

    /// <summary>
    /// Builds the delete command, which identifies the row only by its integer key.
    /// </summary>
    internal sealed class QCRuleMethodDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Factory Methods

        #region ConstructDeleteCommand

        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, int qCRuleMethodID)
        {
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("DeleteQCRuleMethod");
            db.AddInParameter(cmd, "qCRuleMethodID", System.Data.DbType.Int32, qCRuleMethodID);
            return cmd;
        }

        #endregion

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // As in the lookup mapper, the key name is returned unchanged and any other name
                // throws ArgumentException.
                case "qCRuleMethodID":
                    return "qCRuleMethodID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }

    /// <summary>
    /// Builds the insert command from an entity and, through SetNewID, copies the key the procedure
    /// generated back onto that same entity.
    /// </summary>
    internal sealed class QCRuleMethodInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<QCRuleMethod>
    {
        #region Constructors

        #region QCRuleMethodInsertFactory

        public QCRuleMethodInsertFactory()
        {
        }

        #endregion

        #endregion

        #region Factory Methods

        #region ConstructInsertCommand

        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, QCRuleMethod qCRuleMethod)
        {
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("InsertQCRuleMethod");
            // A null property is added as a parameter with no value, and a set one is added with
            // its value. Either way every parameter name ends up declared on the command; the same
            // pattern repeats for each property below.
            if (qCRuleMethod.Active == null)
            {
                db.AddInParameter(cmd, "active", System.Data.DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", System.Data.DbType.Boolean, qCRuleMethod.Active);
            }

            if (qCRuleMethod.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, qCRuleMethod.CreatedBy);
            }

            if (qCRuleMethod.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, qCRuleMethod.CreatedOn);
            }

            if (qCRuleMethod.Flags == null)
            {
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, qCRuleMethod.Flags);
            }

            if (qCRuleMethod.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, qCRuleMethod.LastUpdatedBy);
            }

            if (qCRuleMethod.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, qCRuleMethod.LastUpdatedOn);
            }

            // LocationID is added directly with no null branch, unlike the other columns.
            db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, qCRuleMethod.LocationID);
            // Declared as an output parameter so the procedure can hand back the key it assigned;
            // the key is not sent in as input.
            db.AddOutParameter(cmd, "qCRuleMethodID", System.Data.DbType.Int32, qCRuleMethod.QCRuleMethodID);
            if (qCRuleMethod.QCRuleMethodName == null)
            {
                db.AddInParameter(cmd, "qCRuleMethodName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "qCRuleMethodName", System.Data.DbType.String, qCRuleMethod.QCRuleMethodName);
            }

            if (qCRuleMethod.Sequance == null)
            {
                db.AddInParameter(cmd, "sequance", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "sequance", System.Data.DbType.Int32, qCRuleMethod.Sequance);
            }

            return cmd;
        }

        #endregion

        #region SetNewID

        /// <summary>
        /// Only meaningful after the command has executed, because the output value exists only
        /// then. The cast expects an Int32 to have come back, and the value is written onto the
        /// entity that was passed in.
        /// </summary>
        public void SetNewID(Database db, System.Data.Common.DbCommand command, QCRuleMethod qCRuleMethod)
        {
            int param = (int)db.GetParameterValue(command, "qCRuleMethodID");
            qCRuleMethod.QCRuleMethodID = param;
        }

        #endregion

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers the input parameters only. It has no case for the output parameter
            // qCRuleMethodID, so a validation error naming it ends in ArgumentException.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "qCRuleMethodName":
                    return "QCRuleMethodName";
                case "sequance":
                    return "Sequance";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }

    /// <summary>
    /// Public facade for QCRuleMethod data. Each method creates the factory for its operation,
    /// calls the matching base Repository method, and routes any SqlException through
    /// HandleSqlException using that factory as the name mapper.
    /// </summary>
    public sealed class QCRuleMethodRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod>
    {
        #region Private Fields

        private string databaseName = null;

        #endregion

        #region Constructors

        /// <summary>
        /// The name is passed to the base class and also kept in the field above.
        /// </summary>
        public QCRuleMethodRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns every row. The NullableIdentity is created only to satisfy the selection
        /// factory's signature, which ignores it.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod> GetAllFromQCRuleMethod()
        {
            ISelectionFactory<NullableIdentity> selection = new GetAllFromQCRuleMethodSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find(selection, new GetAllFromQCRuleMethodFactory(), identity, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // HandleSqlException throws on every path, so a SqlException always leaves this
                // method as one of the repository exception types.
                this.HandleSqlException(ex, selection);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod>();
        }

        /// <summary>
        /// Looks up a single row by key using the by-ID selection factory and its reader.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod GetQCRuleMethodByQCRuleMethodID(int qCRuleMethodIDField)
        {
            ISelectionFactory<int> selection = new GetQCRuleMethodByQCRuleMethodIDSelectionFactory();
            try
            {
                return FindOne(selection, new GetQCRuleMethodByQCRuleMethodIDFactory(), qCRuleMethodIDField, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selection);
            }
            return new BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod();
        }

        /// <summary>
        /// The insert factory doubles as the mapper here, so a validation error names the entity
        /// property (for example "qCRuleMethodName" becomes "QCRuleMethodName").
        /// </summary>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod qCRuleMethod)
        {
            QCRuleMethodInsertFactory insertion = new QCRuleMethodInsertFactory();
            try
            {
                base.Add(insertion, qCRuleMethod, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, insertion);
            }
        }

        /// <summary>
        /// Deletes by key only, so no entity needs to be loaded first.
        /// </summary>
        public void Remove(int qCRuleMethodID)
        {
            IDeleteFactory<int> deletion = new QCRuleMethodDeleteFactory();
            try
            {
                base.Remove(deletion, qCRuleMethodID, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, deletion);
            }
        }

        /// <summary>
        /// Uses QCRuleMethodUpdateFactory, whose mapper also knows the key, so a validation error
        /// naming qCRuleMethodID maps to "QCRuleMethodID" here.
        /// </summary>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.QCRuleMethod qCRuleMethod)
        {
            QCRuleMethodUpdateFactory update = new QCRuleMethodUpdateFactory();
            try
            {
                base.Save(update, qCRuleMethod, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, update);
            }
        }

        /// <summary>
        /// Turns a SqlException into a repository exception, and every path ends in a throw. Only
        /// user-raised errors are inspected further: a validation state becomes
        /// RepositoryValidationException, and a concurrency state becomes
        /// ConcurrencyViolationException. Any other number or state falls through to
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split on ':' into a parameter name and a
                        // message. For example, "qCRuleMethodName:Name is required" gives the name
                        // "qCRuleMethodName", mapped to "QCRuleMethodName", and the text "Name is
                        // required".
                        string[] errorParts = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorParts[0]), errorParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for any error that is not user-raised, or is user-raised with an unhandled
            // state; the original exception is wrapped, not discarded.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
