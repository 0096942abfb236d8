using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// --------------------------------------------------------------------------------
    /// <summary> 
    /// Repository for the class SamplePrepType
    /// </summary>
    /// --------------------------------------------------------------------------------  
    public sealed class SamplePrepTypeRepository : Repository<SamplePrepType>
    {

        /// <summary>
        /// Kept in addition to what the base class receives; no member shown here reads it.
        /// </summary>
        private string databaseName;

        public SamplePrepTypeRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Returns all from the SamplePrepType.
        /// </summary>
        /// 
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">Thrown when an invalid
        /// value is provided to a domain object field.
        /// </exception>
        ///<exception cref="T:BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException"
        /// >Thrown when a concurrent update violation occures, i.e. when a domain
        /// object could not be updated as a result of a more recent update by 
        /// an another client. Takes the current and original values from the database and
        /// compares to the original values passed in the domain object by the update
        /// business process. </exception>
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException"
        /// >Thrown when the repository has failed to complete the last operation 
        ///undertaken by a business process.
        /// </exception>
        /// --------------------------------------------------------------------------------
        public List<SamplePrepType> GetAllFromSamplePrepType()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSamplePrepTypeSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // NullableIdentity only fills the selection factory signature; the procedure takes
                // no parameters.
                return Find(selectionFactory, new GetAllFromSamplePrepTypeFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return after the catch is reached only
                // if that changes.
                HandleSqlException(ex, selectionFactory);
            }
            // Fallback the compiler needs, because HandleSqlException is not known to always
            // throw.
            return new List<SamplePrepType>();
        }

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Get the SamplePrepType by LocationID.
        /// </summary>
        /// 
        /// <param name="locationIDField">DataType:System.Int32</param>
        /// 
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">Thrown when an invalid
        /// value is provided to a domain object field.
        /// </exception>
        ///<exception cref="T:BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException"
        /// >Thrown when a concurrent update violation occures, i.e. when a domain
        /// object could not be updated as a result of a more recent update by 
        /// an another client. Takes the current and original values from the database and
        /// compares to the original values passed in the domain object by the update
        /// business process. </exception>
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException"
        /// >Thrown when the repository has failed to complete the last operation 
        ///undertaken by a business process.
        /// </exception>
        /// --------------------------------------------------------------------------------
        public SamplePrepType GetSamplePrepTypeByLocationID(int locationIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSamplePrepTypeByLocationIDSelectionFactory();
            try
            {
                // FindOne is used, so a location with several prep types still yields a single
                // entity.
                return FindOne(selectionFactory, new GetSamplePrepTypeByLocationIDFactory(), locationIDField, null);
            }
            catch (SqlException ex)
            {
                // Every SqlException is turned into a repository exception here; other exception
                // types pass through unchanged.
                HandleSqlException(ex, selectionFactory);
            }
            // Reached only if HandleSqlException returns. An empty entity would look like a real
            // result, because its properties hold their defaults.
            return new SamplePrepType();
        }

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Get the SamplePrepType by SamplePrepTypeID.
        /// </summary>
        /// 
        /// <param name="samplePrepTypeIDField">DataType:System.Int32</param>
        /// 
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">Thrown when an invalid
        /// value is provided to a domain object field.
        /// </exception>
        ///<exception cref="T:BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException"
        /// >Thrown when a concurrent update violation occures, i.e. when a domain
        /// object could not be updated as a result of a more recent update by 
        /// an another client. Takes the current and original values from the database and
        /// compares to the original values passed in the domain object by the update
        /// business process. </exception>
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException"
        /// >Thrown when the repository has failed to complete the last operation 
        ///undertaken by a business process.
        /// </exception>
        /// --------------------------------------------------------------------------------
        public SamplePrepType GetSamplePrepTypeBySamplePrepTypeID(int samplePrepTypeIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSamplePrepTypeBySamplePrepTypeIDSelectionFactory();
            try
            {
                // Looks up by primary id; what a missing id gives back depends on the base class
                // FindOne.
                return FindOne(selectionFactory, new GetSamplePrepTypeBySamplePrepTypeIDFactory(), samplePrepTypeIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new SamplePrepType();
        }

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Searches the SamplePrepType records matching the given criteria.
        /// </summary>
        /// 
        /// <param name="locationID">DataType:nullable System.Int32</param>
        /// 
        /// <param name="flags">DataType:nullable System.Int32</param>
        /// 
        /// <param name="flagsOperator">DataType:nullable System.Int32</param>
        /// 
        /// <param name="samplePrepName">DataType:System.String</param>
        /// 
        /// <param name="currentPage">DataType:nullable System.Int32</param>
        /// 
        /// <param name="pageSize">DataType:nullable System.Int32</param>
        /// 
        /// <param name="sortBy">DataType:System.String</param>
        /// 
        /// <param name="active">DataType:nullable System.Boolean</param>
        /// 
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">Thrown when an invalid
        /// value is provided to a domain object field.
        /// </exception>
        ///<exception cref="T:BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException"
        /// >Thrown when a concurrent update violation occures, i.e. when a domain
        /// object could not be updated as a result of a more recent update by 
        /// an another client. Takes the current and original values from the database and
        /// compares to the original values passed in the domain object by the update
        /// business process. </exception>
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException"
        /// >Thrown when the repository has failed to complete the last operation 
        ///undertaken by a business process.
        /// </exception>
        /// --------------------------------------------------------------------------------
        public List<SamplePrepType> GetSamplePrepTypeSearch(int? locationID, int? flags, int? flagsOperator, string samplePrepName, int? currentPage, int? pageSize, string sortBy, bool? active)
        {
            ISelectionFactory<GetSamplePrepTypeSearchIdentity> selectionFactory = new GetSamplePrepTypeSearchSelectionFactory();
            try
            {
                // Arguments are passed in constructor order; locationID comes first, unlike the
                // position it takes in the search command.
                GetSamplePrepTypeSearchIdentity getSamplePrepTypeSearchIdentity = new GetSamplePrepTypeSearchIdentity(locationID, flags, flagsOperator, samplePrepName, currentPage, pageSize, sortBy, active);
                // Each row goes through GetSamplePrepTypeSearchFactory, which reads the search
                // result columns.
                return Find(selectionFactory, new GetSamplePrepTypeSearchFactory(), getSamplePrepTypeSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SamplePrepType>();
        }
        
        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Adds a new SamplePrepType into the database.
        /// </summary>
        /// 
        /// <param name="samplePrepType">The instance of the SamplePrepType that
        /// needs to be added to the database.</param>
        /// 
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">Thrown when an invalid
        /// value is provided to a domain object field.
        /// </exception>
        ///<exception cref="T:BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException"
        /// >Thrown when a concurrent update violation occures, i.e. when a domain
        /// object could not be updated as a result of a more recent update by 
        /// an another client. Takes the current and original values from the database and
        /// compares to the original values passed in the domain object by the update
        /// business process. </exception>
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException"
        /// >Thrown when the repository has failed to complete the last operation 
        ///undertaken by a business process.
        /// </exception>
        /// --------------------------------------------------------------------------------
        public void Add(SamplePrepType samplePrepType)
        {
            SamplePrepTypeInsertFactory insertFactory = new SamplePrepTypeInsertFactory();
            try
            {
                // The base Add runs the insert and is expected to call SetNewID, which writes the
                // generated id back into samplePrepType.
                Add(insertFactory, samplePrepType, null);
            }
            catch (SqlException ex)
            {
                // The insert factory maps parameter names to property names for the validation
                // exception.
                HandleSqlException(ex, insertFactory);
            }
        }

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Deletes a given SamplePrepType from the database.
        /// </summary>
        /// 
        /// <param name="samplePrepTypeID">The identity of the SamplePrepType instance that
        /// needs to be deleted from the database.</param>
        /// 
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">Thrown when an invalid
        /// value is provided to a domain object field.
        /// </exception>
        ///<exception cref="T:BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException"
        /// >Thrown when a concurrent update violation occures, i.e. when a domain
        /// object could not be updated as a result of a more recent update by 
        /// an another client. Takes the current and original values from the database and
        /// compares to the original values passed in the domain object by the update
        /// business process. </exception>
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException"
        /// >Thrown when the repository has failed to complete the last operation 
        ///undertaken by a business process.
        /// </exception>
        /// --------------------------------------------------------------------------------
        public void Remove(int samplePrepTypeID)
        {
            IDeleteFactory<int> deleteFactory = new SamplePrepTypeDeleteFactory();
            try
            {
                // The base Remove runs DeleteSamplePrepType; errors the procedure raises come back
                // here as SqlException.
                Remove(deleteFactory, samplePrepTypeID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Saves a given SamplePrepType in the database if it doesn't exist is created otherwise is updated.
        /// </summary>
        ///     
        /// <param name="samplePrepType">The instance of the SamplePrepType that
        /// needs to be saved in the database.</param>
        /// 
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException">Thrown when an invalid
        /// value is provided to a domain object field.
        /// </exception>
        ///<exception cref="T:BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException"
        /// >Thrown when a concurrent update violation occures, i.e. when a domain
        /// object could not be updated as a result of a more recent update by 
        /// an another client. Takes the current and original values from the database and
        /// compares to the original values passed in the domain object by the update
        /// business process. </exception>
        /// <exception cref="T:BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException"
        /// >Thrown when the repository has failed to complete the last operation 
        ///undertaken by a business process.
        /// </exception>
        /// --------------------------------------------------------------------------------
        public void Save(SamplePrepType samplePrepType)
        {
            SamplePrepTypeUpdateFactory updateFactory = new SamplePrepTypeUpdateFactory();
            try
            {
                // Save always goes through the update factory, whatever the XML comment says about
                // creating; new rows need Add.
                Save(updateFactory, samplePrepType, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        /// <summary>
        /// Always throws. Error 50000 is what RAISERROR raises when given a message string and no
        /// error number, and its state chooses the exception type. Anything else becomes
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // The message is expected as "parameterName:text". For example,
                    // "samplePrepName:Name is required" gives the property mapped from
                    // samplePrepName and the text "Name is required". Without a colon, message[1]
                    // throws IndexOutOfRangeException.
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] message = ex.Errors[0].Message.Split(':');
                        // If the mapper does not know the name, its ArgumentException escapes
                        // instead of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 is reported by the procedure when the row was changed by someone
                        // else.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Error 50000 with any state other than 1 or 2 also ends here.
            throw new RepositoryFailureException(ex);
        }
    }
}
