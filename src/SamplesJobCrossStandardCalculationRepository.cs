/*
 * Exposes reads and writes of SamplesJobCrossStandardCalculation rows. For each operation it pairs
 * a factory that builds the procedure command with one that turns result rows into entities, then
 * calls the inherited Find, FindOne, Add, Remove or Save. Each public method catches only
 * SqlException and passes it to HandleSqlException together with that operation's factory as the
 * name mapper. That method throws on every path. Validation errors surface as
 * RepositoryValidationException with an entity property name, concurrency errors as
 * ConcurrencyViolationException, and other SQL errors as RepositoryFailureException.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The database name given to the constructor goes unchanged to the base Repository.
    /// </summary>
    public sealed class SamplesJobCrossStandardCalculationRepository : Repository<SamplesJobCrossStandardCalculation>
    {
        /// <summary>
        /// Initializes a new instance of the 
        /// SamplesJobCrossStandardCalculationRepository
        /// class.
        /// </summary>
        public SamplesJobCrossStandardCalculationRepository
        (string databaseName) : base(databaseName) { }
        /// <summary>
        /// Returns all the data in the SamplesJobCrossStandardCalculation table.
        /// </summary>
        /// <returns>
        /// A list containing all the data in the SamplesJobCrossStandardCalculation table.</returns>
        public List<SamplesJobCrossStandardCalculation>
        GetAllFromSamplesJobCrossStandardCalculation()
        {
            // The selection factory is created outside the try because the catch block passes it
            // to HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSamplesJobCrossStandardCalculationSelectionFactory();

            try
            {
                // An empty NullableIdentity fills the generic argument that Find requires; this
                // query takes no filter.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromSamplesJobCrossStandardCalculationFactory(), nullableIdentity);
            }
            catch (SqlException e)
            {
                // Exceptions other than SqlException are not caught and reach the caller
                // unchanged.
                this.HandleSqlException(e, selectionFactory);
            }
            return new List<SamplesJobCrossStandardCalculation>();
        }

        /// <summary>
        /// Returns data from the SamplesJobCrossStandardCalculation table for the specified SamplesJobCrossStandardCalculationID
        /// </summary>
        /// <param name="SamplesJobCrossStandardCalculationIDField">The SamplesJobCrossStandardCalculationID of the samplesJobCrossStandardCalculation to fetch from the database.</param>
        /// <returns>
        /// The SamplesJobCrossStandardCalculation with the corresponding ID.</returns>
        public SamplesJobCrossStandardCalculation GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationID(long SamplesJobCrossStandardCalculationIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationIDSelectionFactory();

            try
            {
                // The single-entity lookup goes through FindOne with the ID as the selection
                // argument.
                return FindOne(selectionFactory, new GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationIDFactory(), SamplesJobCrossStandardCalculationIDField);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new SamplesJobCrossStandardCalculation();
        }

        public List<SamplesJobCrossStandardCalculation> GetSamplesJobCrossStandardCalculationSearch(System.Nullable<long> samplesJobCrossStandardCalculationID, System.Nullable<long> crossStandardCalculationTemplateID, System.Nullable<long> jobID, System.Nullable<long> sampleID, System.Nullable<int> flags, System.Nullable<int> locationID, System.Nullable<int> currentPage, System.Nullable<int> pageSize, string sortBy)
        {
            ISelectionFactory<GetSamplesJobCrossStandardCalculationSearchIdentity> selectionFactory = new GetSamplesJobCrossStandardCalculationSearchSelectionFactory();

            try
            {
                // The nine arguments are copied positionally into the identity, so the argument
                // order here must match that constructor's parameter order.
                GetSamplesJobCrossStandardCalculationSearchIdentity nullableIdentity = new GetSamplesJobCrossStandardCalculationSearchIdentity(samplesJobCrossStandardCalculationID, crossStandardCalculationTemplateID, jobID, sampleID, flags, locationID, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetSamplesJobCrossStandardCalculationSearchFactory(), nullableIdentity);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new List<SamplesJobCrossStandardCalculation>();
        }
        /// <summary>
        /// Adds the specified samplesJobCrossStandardCalculation to the table.
        /// <param name="samplesJobCrossStandardCalculation">The SamplesJobCrossStandardCalculation to add.</param>
        /// </summary>
        public void Add(SamplesJobCrossStandardCalculation samplesJobCrossStandardCalculation)
        {
            // The insert factory serves both to build the command and as the mapper for errors the
            // procedure raises.
            SamplesJobCrossStandardCalculationInsertFactory factory = new SamplesJobCrossStandardCalculationInsertFactory();

            try
            {
                Add(factory, samplesJobCrossStandardCalculation);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, factory);
            }
        }

        /// <summary>
        /// Deletes a specfied SamplesJobCrossStandardCalculationID from the database.
        /// </summary>
        /// <param name="SamplesJobCrossStandardCalculationID">The SamplesJobCrossStandardCalculationID to delete from the database.</param>
        public void Remove(
        long SamplesJobCrossStandardCalculationID)
        {
            // The declared IDeleteFactory type does not itself expose a name mapper, so
            // HandleSqlException accepts it only because the concrete factory also implements
            // IDbToBusinessEntityNameMapper.
            IDeleteFactory<long> factory = new SamplesJobCrossStandardCalculationDeleteFactory();

            try
            {
                Remove(factory, SamplesJobCrossStandardCalculationID);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, factory);
            }
        }
        /// <summary>
        /// Updates a specified samples job cross standard calculation.
        /// </summary>
        /// <param name="samplesJobCrossStandardCalculation">The SamplesJobCrossStandardCalculation to update in the database.</param>
        public void
        Save(SamplesJobCrossStandardCalculation samplesJobCrossStandardCalculation)
        {
            SamplesJobCrossStandardCalculationUpdateFactory factory
            = new SamplesJobCrossStandardCalculationUpdateFactory();

            try
            {
                // Calls the inherited Save overload that takes a factory, not this method, so
                // there is no recursion.
                Save(factory, samplesJobCrossStandardCalculation);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, factory);
            }
        }

        public List<SamplesJobCrossStandardCalculation> InsertManySamplesJobCrossStandardCalculationXML(string objectsXML)
        {
            ISelectionFactory<string> selectionFactory = new InsertManySamplesJobCrossStandardCalculationXMLSelectionFactory();

            try
            {
                // The XML text holds the whole batch, and the rows the procedure returns are
                // turned into entities and handed back.
                return Find(selectionFactory, new InsertManySamplesJobCrossStandardCalculationFactory(), objectsXML);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
            return new List<SamplesJobCrossStandardCalculation>();
        }

        public void UpdateManySamplesJobCrossStandardCalculationXML(string objectsXML)
        {
            ISelectionFactory<string> selectionFactory = new UpdateManySamplesJobCrossStandardCalculationXMLSelectionFactory();

            try
            {
                // The update procedure runs through Find, and the list of rows it returns is
                // discarded, so this method reports nothing back.
                Find(selectionFactory, new UpdateManySamplesJobCrossStandardCalculationFactory(), objectsXML);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }
        }

        /// <summary>
        /// Handles the SqlExceptions raised by RaiseError statements in SQL.
        /// </summary>
        /// <param name="ex">The exception raised by SQL.</param>
        /// <param name="mapper">The mapper used by the factory to map database parameters to business properties.</param>
        private void
        HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors whose Number equals the user-raised code are examined further. Any other
            // SQL error skips the switch and becomes a RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State selects the kind of raised error. A user-raised error with any other State
                // also falls through to RepositoryFailureException.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is expected as "parameterName:message". For
                        // "jobID:Job not found", the mapper turns jobID into JobID and the text
                        // becomes the exception message. Only the text between the first and
                        // second colon is kept. A message with no colon yields one element, and
                        // indexing [1] then throws IndexOutOfRangeException.
                        String[] errorDetails = ex.Errors[0].Message.Split(':');
                        RepositoryValidationException repositoryValidationException
                        = new RepositoryValidationException
                        (
                        mapper.MapDbParameterToBusinessEntityProperty(errorDetails[0]),
                        errorDetails[1], ex
                        );

                        throw repositoryValidationException;
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for every SqlException not thrown as one of the two specific exceptions, so
            // this method never returns normally.
            throw new RepositoryFailureException(ex);
        }
    }
}
