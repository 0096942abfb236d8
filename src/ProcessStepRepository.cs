using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the data access component used for performing CRUD operations against the database for 
    /// ProcessStep instances.
    /// </summary>
    public sealed class ProcessStepRepository : Repository<ProcessStep>
    {
        /// <summary>
        /// Kept alongside the base class copy; no member shown here reads it after construction.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessStepRepository"/> class.
        /// </summary>
        /// <param name="databaseName">The name of the database to connect to.</param>
        public ProcessStepRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Finds all ProcessSteps.
        /// </summary>
        /// <returns>A list of all existing ProcessSteps.</returns>
        public List<ProcessStep> GetAllFromProcessStep()
        {
            // The factory is created outside the try so the catch block can pass it to
            // HandleSqlException as the parameter-name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromProcessStepSelectionFactory();

            try
            {
                // The stored procedure takes no arguments, so an empty NullableIdentity is passed
                // only to satisfy the generic Find signature.
                NullableIdentity identity = new NullableIdentity();
                return base.Find<NullableIdentity>(selectionFactory, new GetAllFromProcessStepFactory(), identity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so control never falls through to the return
                // below.
                this.HandleSqlException(ex, selectionFactory);
            }

            // This code will never be reached because an exception will have been thrown and new exceptions will have
            // been raised by HandleSqlException already, but the compiler requires it.
            return new List<ProcessStep>();
        }


        /// <summary>
        /// Finds the ProcessStep, if any, with the given identifier.
        /// </summary>
        /// <param name="processStepID">The ProcessStepID of the ProcessStep.</param>
        /// <returns>The ProcessStep, if found, otherwise an empty instance.</returns>
        public ProcessStep GetProcessStepByProcessStepID(Int32 processStepID)
        {
            // Created outside the try so the catch can use it to map database parameter names in
            // validation errors.
            ISelectionFactory<Int32> selectionFactory = new GetProcessStepByProcessStepIDSelectionFactory();

            try
            {
                // The returned instance comes from the row mapped by
                // GetProcessStepByProcessStepIDFactory; what FindOne returns when no row matches
                // is decided in the base class.
                return base.FindOne<Int32>(selectionFactory, new GetProcessStepByProcessStepIDFactory(), processStepID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // This code will never be reached because an exception will have been thrown and new exceptions will have
            // been raised by HandleSqlException already, but the compiler requires it.
            return new ProcessStep();
        }

        /// <summary>
        /// Finds the ProcessStep, if any, with the given identifiers.
        /// </summary>
        /// <param name="strXMLjobID">The XML of ProcessStepID.</param>
        /// <param name="strFieldName">The fildname of the ProcessStep.</param>
        /// <returns>The ProcessStep, if found, otherwise an empty instance.</returns>
        public List<ProcessStep> GetManyProcessStepByIDS(string strXMLjobID, string strFieldName)
        {
            // The selection factory is also the mapper for validation errors raised by this query.
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

            try
            {
                // Create the identifier for the search request and execute the request
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(strXMLjobID, strFieldName,"GetManyProcessStepByIDS", "");
                // Rows are mapped with the same factory as the single-ID lookup, so the procedure
                // must return the same column set as GetProcessStepByProcessStepID.
                return base.Find<GetManyByIDSSearchIdentity>(selectionFactory, new GetProcessStepByProcessStepIDFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // This code will never be reached because an exception will have been thrown and new exceptions will have
            // been raised by HandleSqlException already, but the compiler requires it.
            return new List<ProcessStep>();
        }

        /// <summary>
        /// Adds a new ProcessStep. The identifier of the new ProcessStep will be set by the insert factory.
        /// </summary>
        /// <param name="processStep">The ProcessStep to be inserted.</param>
        public void Add(ProcessStep processStep)
        {
            // Kept outside the try because the catch needs it as the mapper; it is also the object
            // that sets the new identifier after the insert runs.
            ProcessStepInsertFactory insertFactory = new ProcessStepInsertFactory();

            try
            {
                // On success the insert factory's SetNewID writes the database-generated
                // ProcessStepID back onto processStep.
                base.Add(insertFactory, processStep);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes the ProcessStep with the given identifier.
        /// </summary>
        /// <param name="processStepID">The ProcessStepID of the ProcessStep to be deleted.</param>
        public void Remove(Int32 processStepID)
        {
            // Created outside the try so the catch can use it to map database parameter names in
            // errors.
            IDeleteFactory<Int32> deleteFactory = new ProcessStepDeleteFactory();

            try
            {
                base.Remove<Int32>(deleteFactory, processStepID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Updates an existing ProcessStep.
        /// </summary>
        /// <param name="processStep">The ProcessStep that contains the latest values.</param>
        public void Save(ProcessStep processStep)
        {
            // Created outside the try so the catch can use it to translate validation errors into
            // entity property names.
            ProcessStepUpdateFactory updateFactory = new ProcessStepUpdateFactory();

            try
            {
                base.Save(updateFactory, processStep);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Finds ProcessSteps for the specified Active.
        /// </summary>
        /// <param name="active">The Active of the ProcessStep.</param>
        /// <param name="location">The Location of the ProcessStep.</param>
        /// <param name="processStepID">The ProcessStepID of the ProcessStep.</param>
        /// <param name="processStepTypeID">The ProcessStepTypeID of the ProcessStep.</param>
        /// <param name="preProcessStepID">The PreProcessStepID of the ProcessStep.</param>
        /// <param name="processName">The ProcessName of the ProcessStep.</param>
        /// <param name="currentPage">The currentPage of the ProcessStep.</param>
        /// <param name="pageSize">The  pageSize of the ProcessStep.</param>
        /// <param name="sortBy">The and sortBy of the ProcessStep.</param>
        /// <returns>A list of ProcessSteps matching the specified Active.</returns>
        public List<ProcessStep> GetProcessStepSearch(Nullable<Boolean> active, Nullable<Int32> location, Nullable<Int32> processStepID, Nullable<Int32> processStepTypeID, Nullable<Int32> preProcessStepID, String processName, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            // Created outside the try so the catch can use it as the parameter-name mapper.
            ISelectionFactory<GetProcessStepSearchIdentity> selectionFactory = new GetProcessStepSearchSelectionFactory();

            try
            {
                // Create the identifier for the search request and execute the request
                GetProcessStepSearchIdentity identity = new GetProcessStepSearchIdentity(active, location, processStepID, processStepTypeID, preProcessStepID, processName, currentPage, pageSize, sortBy);
                // Search rows are mapped with the GetAll factory, so the search procedure must
                // return the same columns as GetAllFromProcessStep. Paging and sorting are applied
                // by the procedure from the identity values.
                return base.Find<GetProcessStepSearchIdentity>(selectionFactory, new GetAllFromProcessStepFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // This code will never be reached because an exception will have been thrown and new exceptions will have
            // been raised by HandleSqlException already, but the compiler requires it.
            return new List<ProcessStep>();
        }

        /// <summary>
        /// Handles the sql exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="mapper">The mapper.</param>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException"></exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException"></exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException"></exception>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Number 50000 is the error number SQL Server gives to messages raised with RAISERROR
            // or THROW without a message ID, so only errors raised deliberately by the procedures
            // get domain handling.
            if (SQLServer.ErrorCodes.SqlUserRaisedError == ex.Number)
            {
                // State tells the kind of deliberate error: 1 is validation, 2 is concurrency; any
                // other state falls through to the general failure.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // validation error
                        // A validation message must have the form "parameterName:description", for
                        // example "processName:Name is required" becomes property ProcessName with
                        // text "Name is required". A message with no colon makes messageParts[1]
                        // throw IndexOutOfRangeException.
                        string[] messageParts = ex.Errors[0].Message.Split(':');
                        // The mapper throws ArgumentException for a parameter name it does not
                        // know, and that exception replaces the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                    // The raw SQL message is passed through unchanged for concurrency violations.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // concurrency violation
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // If we haven't thrown a domain related exception by this point then we want to throw the general failure
            // exception to hide the implementation detail of what has gone wrong with the data access component
            throw new RepositoryFailureException(ex);
        }
    }
}
