namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// The repository for <see cref="InstrumentRunDetail"/> type.
    /// </summary>
    public sealed class InstrumentRunDetailRepository : Repository<InstrumentRunDetail>
    {
        /// <summary>
        /// Kept from the constructor; the base class also receives the name and enforces the null
        /// and empty checks documented on the constructor.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentRunDetailRepository" /> class.
        /// </summary>
        /// <param name="databaseName">The name of the database where the entity lives.</param>
        /// <exception cref="System.ArgumentNullException">Thrown when the <i>databaseName</i> argument is a null.</exception>
        /// <exception cref="System.ArgumentException">Thrown when the <i>databaseName</i> argument is an empty string.</exception>
        public InstrumentRunDetailRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Retrieves a collection of business entities.
        /// </summary>
        /// <returns>
        /// A collection of <see cref="InstrumentRunDetail"/>.
        /// </returns>
        public List<InstrumentRunDetail> GetAllFromInstrumentRunDetail()
        {
            // The query object is created outside the try block so the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> query = new GetAllFromInstrumentRunDetailSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                // The identity carries no values; the GetAll procedure takes no parameters.
                return this.Find(query, new GetAllFromInstrumentRunDetailFactory(), identity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so this call never returns and the following
                // return is reached only in form.
                this.HandleSqlException(ex, query);
            }

            // Reached only if HandleSqlException stops throwing; it keeps the compiler satisfied
            // that every path returns.
            return new List<InstrumentRunDetail>();
        }

        /// <summary>
        /// Retrieves an entity object based on its unique identifier.
        /// </summary>
        /// <param name="instrumentRunDetailIDField">The unique identifier of the entity.</param>
        /// <returns>
        /// A <see cref="InstrumentRunDetail"/>.
        /// </returns>
        public InstrumentRunDetail GetInstrumentRunDetailByInstrumentRunDetailID(int instrumentRunDetailIDField)
        {
            ISelectionFactory<int> query = new GetInstrumentRunDetailByInstrumentRunDetailIDSelectionFactory();
            try
            {
                // Whatever FindOne returns when no row matches is passed through unchanged.
                return this.FindOne(query, new GetInstrumentRunDetailByInstrumentRunDetailIDFactory(), instrumentRunDetailIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, query);
            }

            // As above, this line only satisfies the compiler because HandleSqlException always
            // throws.
            return new InstrumentRunDetail();
        }

        /// <summary>
        /// Retrieves a collection of business entities based on list of input parameters.
        /// </summary>
        /// <param name="flags">The value used if a search qualifier on Flags was requested.</param>
        /// <param name="flagsOperator">The numeric value that represents the type of search qualifier to be used when searching Flags.</param>
        /// <param name="instrumentRunID">The value used if a search qualifier on InstrumentRunID was requested.</param>
        /// <param name="processStepID">The value used if a search qualifier on ProcessStepID was requested.</param>
        /// <param name="sequenceNo">The value used if a search qualifier on SequenceNo was requested.</param>
        /// <param name="statusID">The value used if a search qualifier on StatusID was requested.</param>
        /// <param name="fileName">The value used if a search qualifier on FileName was requested.</param>
        /// <param name="processStepMode">The value used if a search qualifier on ProcessStepMode was requested.</param>
        /// <param name="active">The value used if a search qualifier on Active was requested.</param>
        /// <param name="currentPage">The current data page that will be returned (e.g. 2, when paging through a large dataset).</param>
        /// <param name="pageSize">The data page size that is used when paging through a large dataset (must be used in conjunction with CurrentPage).</param>
        /// <param name="sortBy">
        /// The name of the stored procedure param that sorting should occur.
        /// If this param is null, sortBy will not occur.
        /// </param> 
        /// <returns>
        /// A collection of <see cref="InstrumentRunDetail"/>.
        /// </returns>
        public List<InstrumentRunDetail> GetInstrumentRunDetailSearch(int? flags, int? flagsOperator, int? instrumentRunID, int? processStepID, int? sequenceNo, int? statusID, string fileName, string processStepMode, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetInstrumentRunDetailSearchIdentity> query = new GetInstrumentRunDetailSearchSelectionFactory();
            try
            {
                // The identity constructor takes instrumentRunID first and flags second, unlike
                // this method's parameter order, so arguments must be placed by position with
                // care.
                GetInstrumentRunDetailSearchIdentity identity = new GetInstrumentRunDetailSearchIdentity(instrumentRunID, flags, flagsOperator, processStepID, sequenceNo, statusID, fileName, processStepMode, active, currentPage, pageSize, sortBy);
                return this.Find(query, new GetInstrumentRunDetailSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, query);
            }

            return new List<InstrumentRunDetail>();
        }

        /// <summary>
        /// Adds the specified instrumentRunDetail to the persistence store.
        /// </summary>
        /// <param name="instrumentRunDetail">The entity to add.</param>
        public void Add(InstrumentRunDetail instrumentRunDetail)
        {
            InstrumentRunDetailInsertFactory insertFactory = new InstrumentRunDetailInsertFactory();
            try
            {
                // This calls the base class Add with the factory; the base class uses the
                // factory's SetNewID to copy the generated key onto the entity.
                this.Add(insertFactory, instrumentRunDetail);
            }
            catch (SqlException ex)
            {
                // The insert factory is the mapper, so a validation error is mapped with the
                // insert parameter names.
                this.HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes the specified instrumentRunDetail, based on its unique identifier, from the underlying persistence store.
        /// </summary>
        /// <param name="instrumentRunDetailID">Unique identifier for <see cref="InstrumentRunDetail"/>.</param>
        public void Remove(int instrumentRunDetailID)
        {
            IDeleteFactory<int> deleteFactory = new InstrumentRunDetailDeleteFactory();
            try
            {
                this.Remove(deleteFactory, instrumentRunDetailID);
            }
            catch (SqlException ex)
            {
                // The delete factory is passed as the mapper, so it must also implement
                // IDbToBusinessEntityNameMapper.
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves the specified instrumentRunDetail to the persistence store.
        /// </summary>
        /// <param name="instrumentRunDetail">The entity to save.</param>
        public void Save(InstrumentRunDetail instrumentRunDetail)
        {
            InstrumentRunDetailUpdateFactory updateFactory = new InstrumentRunDetailUpdateFactory();
            try
            {
                this.Save(updateFactory, instrumentRunDetail);
            }
            catch (SqlException ex)
            {
                // The update factory maps names here, including instrumentRunDetailID and active,
                // which the insert factory does not list.
                this.HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Translates a SqlException into a repository exception; every path ends in a throw, so
        /// callers never see this method return.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            var sqlEx = ex;
            // Only error number 50000 is examined further; any other number becomes a general
            // repository failure.
            if (sqlEx.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State 1 marks a validation error and state 2 a concurrency error; any other
                // state falls through to the general failure.
                switch (sqlEx.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is expected in the form "parameterName:message";
                        // without a colon, sqlExArray[1] throws IndexOutOfRangeException instead
                        // of a repository exception.
                        string[] sqlExArray = sqlEx.Errors[0].Message.Split(':');
                        // Extra colons in the message split it further, and only the text before
                        // the second colon becomes the validation message.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(sqlExArray[0]), sqlExArray[1], sqlEx);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(sqlEx.Message, sqlEx);
                }
            }

            // Also reached for a 50000 error whose state is neither 1 nor 2.
            throw new RepositoryFailureException(sqlEx);
        }
    }
}
