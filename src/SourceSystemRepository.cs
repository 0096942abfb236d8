using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SourceSystemRepository
    /// </summary>
    public sealed class SourceSystemRepository : Repository <SourceSystem>
    {
        /// <summary>
        /// SourceSystemRepository
        /// </summary>
        /// <param name="databaseName"></param>
        public SourceSystemRepository(string databaseName) : base(databaseName)
        {
        }


        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        public List<SourceSystem> GetAllFromSourceSystem()
        {
            // The selection factory also acts as the error mapper, so the same object is passed to
            // HandleSqlException on failure.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromSourceSystemSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // NullableIdentity carries no criteria; it only satisfies the Find signature for a
                // procedure that takes no parameters.
                return this.Find(factory, new GetAllFromSourceSystemFactory(), nullableIdentity);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, factory);
            }

            // Just here to satisfy the compiler. Will never get here because
            // HandleSqlException should always throw exception.
            return new List<SourceSystem>();
        }

        /// <summary>
        /// GetSourceSystemBySourceSystemID
        /// </summary>
        /// <param name="SourceSystemIDField"></param>
        /// <returns></returns>
        public SourceSystem GetSourceSystemBySourceSystemID(long SourceSystemIDField)
        {
            var factory = new GetSourceSystemBySourceSystemIDSelectionFactory();

            try
            {
                // The factory used to build the command is the one consulted when a validation
                // error names a parameter.
                return this.FindOne(factory, new GetSourceSystemBySourceSystemIDFactory(), SourceSystemIDField);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, factory);
            }

            // Just here to satisfy the compiler. Will never get here because
            // HandleSqlException should always throw exception.
            return new SourceSystem();
        }
        /// <summary>
        /// Get Search List
        /// </summary>
        /// <param name="sourceSystemID"></param>
        /// <param name="sourceSystemName"></param>
        /// <param name="methodType"></param>
        /// <param name="flags"></param>
        /// <param name="active"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortBy"></param>
        /// <returns></returns>
        public List<SourceSystem> GetSourceSystemSearch(long? sourceSystemID, string sourceSystemName, string methodType, int? flags, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSourceSystemSearchIdentity> factory = new GetSourceSystemSearchSelectionFactory();

            try
            {
                // Null arguments are passed through as null parameters, which the procedure is
                // expected to treat as "no filter" or a default page or sort.
                GetSourceSystemSearchIdentity searchIdentity = new GetSourceSystemSearchIdentity(sourceSystemID, sourceSystemName, methodType, flags, active, currentPage, pageSize, sortBy);
                return this.Find(factory, new GetSourceSystemSearchFactory(), searchIdentity);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, factory);
            }

            // Just here to satisfy the compiler. Will never get here because
            // HandleSqlException should always throw exception.
            return new List<SourceSystem>();
        }
        /// <summary>
        /// Add
        /// Will throw an exception if an error occurs.
        /// </summary>
        /// <param name="sourceSystem"></param>
        public void Add(SourceSystem sourceSystem)
        {
            SourceSystemInsertFactory factory = new SourceSystemInsertFactory();

            try
            {
                // Only SqlException is translated; other exceptions from the base Add propagate
                // unchanged.
                Add(factory, sourceSystem);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, factory);
            }
        }

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="SourceSystemID"></param>
        public void Remove(long SourceSystemID)
        {
            IDeleteFactory<long> factory = new SourceSystemDeleteFactory();

            try
            {
                Remove(factory, SourceSystemID);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, factory);
            }
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="sourceSystem"></param>
        public void Save(SourceSystem sourceSystem)
        {
            SourceSystemUpdateFactory factory = new SourceSystemUpdateFactory();

            try
            {
                Save(factory, sourceSystem);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, factory);
            }
        }
        /// <summary>
        /// ProcessMany
        /// </summary>
        /// <param name="itemXML"></param>
        /// <returns></returns>
        public List<SourceSystem> ProcessManySourceSystemXML(string itemXML)
        {
            var factory = new ProcessManySourceSystemXMLSelectionFactory();

            try
            {
                // Returns whatever rows the batch procedure selects, built by
                // ProcessManySourceSystemXMLFactory.
                return this.Find(factory, new ProcessManySourceSystemXMLFactory(), itemXML);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, factory);
            }

            // Just here to satisfy the compiler. Will never get here because
            // HandleSqlException should always throw exception.
            return new List<SourceSystem>();
        }
        /// <summary>
        /// This function always throws an exception.
        /// Determines which exception to throw based on the SqlException object
        /// passed as the parameter.
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="mapper"></param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is the number SQL Server gives to user-defined RAISERROR
            // messages, so only errors raised deliberately by the procedures get special handling
            // here.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // State 1 means a validation error whose message has the form
                    // "parameterName:text"; a message without a colon would make index 1 fail, and
                    // a colon inside the text truncates it at the next colon.
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] parameterNameAndMessage = ex.Errors[0].Message.Split(':');
                        // The parameter name is mapped to a property name; an unknown name makes
                        // the mapper throw ArgumentException instead of this exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameterNameAndMessage[0]), parameterNameAndMessage[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 signals a concurrency conflict, such as a row changed by someone
                        // else since it was read.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every other error, including 50000 with another state, becomes a general repository
            // failure.
            throw new RepositoryFailureException(ex);
        }
    }
}
