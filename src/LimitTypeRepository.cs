/*
 * Provides database access for limit-type records through a repository built on a generic base
 * class. Each public method creates a command factory and passes it, with its arguments, to an
 * inherited find, add, remove or save operation. On a SqlException the same factory goes to
 * HandleSqlException, which uses it as a name mapper to turn validation errors into property-level
 * exceptions. LimitTypeUpdateFactory builds the stored-procedure call that saves an existing
 * record, and maps the procedure's parameter names back to LimitType property names.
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
    public sealed class LimitTypeRepository
        : Repository<LimitType>
    {
        /// <summary>
        /// databaseName goes to the base class unchanged, and the base class decides which database
        /// it resolves to.
        /// </summary>
        public LimitTypeRepository(string databaseName) : base(databaseName)
        {
        }

        public List<LimitType> GetAllFromLimitType()
        {
            // The factory is created before the try block so that the catch can pass this same
            // instance to HandleSqlException as its name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromLimitTypeSelectionFactory();

            try
            {
                // The all-rows query takes no arguments, so an empty NullableIdentity is passed
                // only to fit the generic selection signature.
                NullableIdentity parameters = new NullableIdentity();

                return Find(factory, new GetAllFromLimitTypeFactory(), parameters);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<LimitType>();
        }

        public LimitType GetLimitTypeByLimitTypeID(int LimitTypeIDField)
        {
            ISelectionFactory<int> factory = new GetLimitTypeByLimitTypeIDSelectionFactory();

            try
            {
                // FindOne pairs the selection factory, which builds the command from the ID, with
                // a domain factory that turns the returned row into a LimitType.
                return base.FindOne(factory, new GetLimitTypeByLimitTypeIDFactory(), LimitTypeIDField);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new LimitType();
        }

        public List<LimitType> GetLimitTypeSearch(int? limitTypeID, string limitTypeName, string condition, string appliesTo, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetLimitTypeSearchIdentity> factory = new GetLimitTypeSearchSelectionFactory();

            try
            {
                // The seven arguments are packed, in order, into one identity object, because a
                // selection factory takes a single parameter value.
                GetLimitTypeSearchIdentity parameters =
                    new GetLimitTypeSearchIdentity(
                            limitTypeID,
                            limitTypeName,
                            condition,
                            appliesTo,
                            currentPage,
                            pageSize,
                            sortBy);

                return Find(factory, new GetLimitTypeSearchFactory(), parameters);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<LimitType>();
        }

        public void Add(LimitType limitType)
        {
            LimitTypeInsertFactory factory = new LimitTypeInsertFactory();

            try
            {
                base.Add(factory, limitType);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Remove(int LimitTypeID)
        {
            IDeleteFactory<int> factory = new LimitTypeDeleteFactory();

            try
            {
                base.Remove(factory, LimitTypeID);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(LimitType limitType)
        {
            LimitTypeUpdateFactory factory = new LimitTypeUpdateFactory();

            try
            {
                // This two-argument call resolves to the inherited Save overload that takes a
                // factory, not back to this method.
                Save(factory, limitType);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Every path ends in a throw, so the caller's catch block never completes normally. Errors
        /// are told apart by Number and State. A user-raised error in the validation state becomes
        /// a RepositoryValidationException, and one in the concurrency state becomes a
        /// ConcurrencyViolationException. Any other SqlException becomes a
        /// RepositoryFailureException that wraps the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Domain rule violation
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError &&
                ex.State == SQLServer.ErrorCodes.ValidationError)
            {
                // The first error's message is read in the form 'parameter:text'. For example,
                // 'flags:Value out of range' splits into 'flags' and 'Value out of range', and the
                // mapper then turns 'flags' into 'Flags'. Any text after a second colon is not
                // part of messageParts[1].
                string[] messageParts = ex.Errors[0].Message.Split(':');
                throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
            }

            // Concurrency violation
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError &&
                ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
            {
                // Keeps the server's message and attaches the SqlException as the inner exception.
                throw new ConcurrencyViolationException(ex.Message, ex);
            }

            // If neither of the above, a database failure caused the exception
            throw new RepositoryFailureException(ex);
        }
    }

    /// <summary>
    /// Builds the UpdateLimitType call and, when a save fails, acts as the name mapper that
    /// translates its parameter names back to LimitType properties.
    /// </summary>
    internal class LimitTypeUpdateFactory
        : IDbToBusinessEntityNameMapper, IUpdateFactory<LimitType>
    {
        public LimitTypeUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, LimitType limitType)
        {
            // Each property becomes a named input parameter. When the property is null, the
            // parameter is added with its type but no value; otherwise it carries the property's
            // value.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateLimitType");

            // limitTypeID has no null branch, so it is always added with the entity's value.
            db.AddInParameter(dbCommand, "limitTypeID", DbType.Int32, limitType.LimitTypeID);
            if (limitType.LimitTypeName == null)
                db.AddInParameter(dbCommand, "limitTypeName", DbType.String);
            else
                 db.AddInParameter(dbCommand, "limitTypeName", DbType.String, limitType.LimitTypeName);
            if (limitType.Condition == null)
                db.AddInParameter(dbCommand, "condition", DbType.String);
            else
                 db.AddInParameter(dbCommand, "condition", DbType.String, limitType.Condition);
              if (limitType.ConditionColour == null)
                db.AddInParameter(dbCommand, "conditionColour", DbType.String);
            else
                 db.AddInParameter(dbCommand, "conditionColour", DbType.String, limitType.ConditionColour);
            if (limitType.AppliesTo == null)
                db.AddInParameter(dbCommand, "appliesTo", DbType.String);
            else
                 db.AddInParameter(dbCommand, "appliesTo", DbType.String, limitType.AppliesTo);
            if (limitType.Flags == null)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                 db.AddInParameter(dbCommand, "flags", DbType.Int32, limitType.Flags);
            if (limitType.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                 db.AddInParameter(dbCommand, "createdBy", DbType.String, limitType.CreatedBy);
            if (limitType.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                 db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, limitType.CreatedOn);
            if (limitType.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                 db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, limitType.LastUpdatedBy);
            if (limitType.LastUpdatedOn == null)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                 db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, limitType.LastUpdatedOn);
            if (limitType.ReportedName == null)
                db.AddInParameter(dbCommand, "reportedName", DbType.String);
            else
                 db.AddInParameter(dbCommand, "reportedName", DbType.String, limitType.ReportedName);

            return dbCommand;
        }

        /// <summary>
        /// These cases must match the parameter names in ConstructUpdateCommand. A validation
        /// message that names an unlisted parameter ends in ArgumentException instead of
        /// RepositoryValidationException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "limitTypeID": return "LimitTypeID";
                case "limitTypeName": return "LimitTypeName";
                case "condition": return "Condition";
                case "conditionColour": return "ConditionColour";
                case "appliesTo": return "AppliesTo";
                case "flags": return "Flags";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "reportedName": return "ReportedName";
                // The resource string becomes the message, and the unknown name is passed as the
                // paramName argument.
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
