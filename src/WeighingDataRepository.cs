/*
 * Gives callers typed operations on weighing data records. Each operation pairs a factory that
 * builds the stored procedure command with, for reads, a factory that turns rows into objects, and
 * hands them to the generic Repository base. Every public method catches only SqlException and
 * routes it through HandleSqlException. That method turns it into a validation, concurrency or
 * general repository exception, using the command factory's parameter-to-property mapper. Other
 * exceptions pass through unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;



namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class WeighingDataRepository : Repository<WeighingData>
    {
    
        #region Fields
        /// <summary>
        /// Keeps the name given to the constructor; the base class receives the same value.
        /// </summary>
        private string databaseName;
        #endregion
    
        public WeighingDataRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
    
        #region GetAll
        public List<WeighingData> GetAllFromWeighingData()
        {
            // Created outside the try so the catch block can hand it to HandleSqlException as the
            // name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromWeighingDataSelectionFactory();
    
            try
            {
                var nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromWeighingDataFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
    
          return new List<WeighingData>();
        }
        #endregion
        #region GetByJobIDByXML
        public List<WeighingData> GetWeighingDataByJobIDandXML(Int64 jobID, string elementSymbol)
        {
            ISelectionFactory<GetWeighingDataByJobIDandXMLIdentity> selectionFactory = new GetWeighingDataByJobIDandXMLSelectionFactory();
    
            try
            {
                var getWeighingDataByJobIDandXMLIdentity = new GetWeighingDataByJobIDandXMLIdentity(jobID, elementSymbol);
                // Rows from this lookup are built with the same GetAllFromWeighingDataFactory that
                // GetAllFromWeighingData uses, so both result sets need the columns that factory
                // reads.
                return Find(selectionFactory, new GetAllFromWeighingDataFactory(), getWeighingDataByJobIDandXMLIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
    
          return new List<WeighingData>();
        }
        #endregion
        #region GetByWeighingDataID
        public WeighingData GetWeighingDataByWeighingDataID(Int64 weighingDataID)
        {
            ISelectionFactory<Int64> selectionFactory = new GetWeighingDataByWeighingDataIDSelectionFactory();
    
            try
            {
                // FindOne is used here rather than Find, so a single WeighingData comes back
                // instead of a list.
                return FindOne(selectionFactory, new GetWeighingDataByWeighingDataIDFactory(), weighingDataID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
    
            return new WeighingData();
        }
        #endregion
    
        #region reStore
        public void ReStoreWeight(Int64 jobID, string elementSymbol)
        {
            ReStoreWeightSelectionFactory selectionFactory = new ReStoreWeightSelectionFactory();
    
            try
            {
                var reStoreWeightIdentity = new ReStoreWeightIdentity(jobID, elementSymbol);
                // The identity built from jobID and elementSymbol goes through the inherited
                // Remove overload, and nothing is returned to the caller.
                Remove(selectionFactory, reStoreWeightIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
        }
        #endregion
        #region Add
        public void Add(WeighingData weighingData)
        {
            WeighingDataInsertFactory insertFactory = new WeighingDataInsertFactory();
    
            try
            {
                // Resolves to the inherited Add(insertFactory, entity) overload rather than this
                // method, because the argument list differs.
                Add(insertFactory, weighingData);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
    #endregion
        #region Delete
        public void Remove(Int64 weighingDataID)
        {
            IDeleteFactory<Int64> deleteFactory = new WeighingDataDeleteFactory();
    
            try
            {
                // The two arguments select the inherited Remove(IDeleteFactory, id) overload; the
                // one-argument Remove declared here does not match.
                Remove(deleteFactory, weighingDataID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        #endregion
    
        #region Save
        public void Save(WeighingData weighingData)
        {
            WeighingDataUpdateFactory updateFactory = new WeighingDataUpdateFactory();
    
            try
            {
                // The update factory sends weighingDataID as an input, so the entity must already
                // carry the ID of the row to change.
                Save(updateFactory, weighingData);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        #endregion
        
        #region Search
        public List<WeighingData> GetWeighingDataSearch(Int64? jobID,Int32? locationID,Int32? flags,Int32? flagsOperator,String userName,Int32? currentPage,Int32? pageSize,String sortBy)
        {
            ISelectionFactory<GetWeighingDataSearchIdentity> selectionFactory = new GetWeighingDataSearchSelectionFactory();
    
            try
            {
                // Arguments are passed in the identity constructor's order, and null values are
                // handed on unchanged.
                var getWeighingDataSearchIdentity = new GetWeighingDataSearchIdentity(jobID,locationID,flags,flagsOperator,userName,currentPage,pageSize,sortBy);
                return Find(selectionFactory, new GetWeighingDataSearchFactory(), getWeighingDataSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
    
          return new List<WeighingData>();
        }
        #endregion
        
        /// <summary>
        /// Every path ends in a throw, so a call to this method never returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only the user-raised error number is inspected further; any other number becomes a
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error's State selects the kind of failure; states other than 1 and 2 fall
                // out of the switch to the general failure below.
                var exceptionType = ex.State;
                switch (exceptionType)
                {
                    case 1:
                        // State 1 expects the first error message to be a parameter name, a colon,
                        // then text. For "createdBy:is required", parts[0] is "createdBy", which
                        // the insert mapper turns into "CreatedBy", and parts[1] is "is required";
                        // any text after a second colon is dropped. If the mapper does not know
                        // the name, it throws ArgumentException instead.
                        var parts = (ex.Errors[0].Message).Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    case 2:
                        // State 2 becomes a concurrency violation that carries the SQL message and
                        // the original exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
    
            throw new RepositoryFailureException(ex);
    
        }
    }
}
