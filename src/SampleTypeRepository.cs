/*
 * Exposes sample type reads, search, insert, update and delete on top of the generic Repository
 * base. Each public method creates the factories for one stored procedure, calls the inherited
 * Find, FindOne, Add, Remove or Save, and sends any SqlException to HandleSqlException with the
 * selection, insert, update or delete factory as the name mapper. That handler throws on every
 * path, so the default values returned after the catch blocks are not what a caller sees on error.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class SampleTypeRepository : Repository<SampleType>
    {
        public SampleTypeRepository(string databaseName) : base(databaseName)
        {
        }

        public List<SampleType> GetAllFromSampleType()
        {
            var selectionFactory = new GetAllFromSampleTypeSelectionFactory();

            try
            {
                var identity = new NullableIdentity();
                
                return Find(selectionFactory, new GetAllFromSampleTypeFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<SampleType>();
        }


        /// <summary>
        /// The ID is the identity handed to FindOne, which the selection factory turns into the
        /// sampleTypeID parameter.
        /// </summary>
        public SampleType GetSampleTypeBySampleTypeID(Int32 SampleTypeIDField)
        {
            var selectionFactory = new GetSampleTypeBySampleTypeIDSelectionFactory();

            try
            {
                return FindOne(selectionFactory, new GetSampleTypeBySampleTypeIDFactory(), SampleTypeIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new SampleType();            
        }


        public List<SampleType> GetSampleTypeSearch(Nullable<Int32> sampleTypeID, Nullable<Int32> locationID, String sampleTypeName, String sampleTypeDescription, Nullable<Boolean> active, Nullable<Int16> divisionID, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            var selectionFactory = new GetSampleTypeSearchSelectionFactory();

            try
            {
                // The nine arguments are packed into one identity object because the selection
                // factory's interface takes a single argument.
                var identity = new GetSampleTypeSearchIdentity(sampleTypeID, locationID, sampleTypeName, sampleTypeDescription, active, divisionID, currentPage, pageSize, sortBy);
                
                return Find(selectionFactory, new GetSampleTypeSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<SampleType>();
        }

        public void Add(SampleType sampleType)
        {
            var insertFactory = new SampleTypeInsertFactory();

            try
            {
                Add(insertFactory, sampleType);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// The row to delete is chosen by SampleTypeID alone, which the delete factory sends as its
        /// sampleTypeID parameter.
        /// </summary>
        public void Remove(Int32 SampleTypeID)
        {
            var deleteFactory = new SampleTypeDeleteFactory();
            
            try
            {
                Remove(deleteFactory, SampleTypeID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(SampleType sampleType)
        {
            var updateFactory = new SampleTypeUpdateFactory();
            
            try
            {
                Save(updateFactory, sampleType);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }        

        public List<SampleType> ProcessManySampleTypeXML(String itemXML)
        {
                var selectionFactory = new ProcessManySampleTypeXMLSelectionFactory();

                try
                {
                    return Find(selectionFactory, new ProcessManySampleTypeXMLFactory(), itemXML);
                }
                catch (SqlException ex)
                {
                    this.HandleSqlException(ex, selectionFactory);
                }

                return new List<SampleType>();
        }

        /// <summary>
        /// Only a user-raised error is inspected further; any other error number, or a user-raised
        /// error whose State matches neither case, falls through to RepositoryFailureException with
        /// the original as inner exception.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        { 
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch(ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError : //IntegrityViolation
            	        // Only the first error is used. Its message is split on colons, e.g.
            	        // "sampleTypeName:Name is taken" gives the property SampleTypeName through
            	        // the insert factory's mapper and the text "Name is taken"; text after a
            	        // second colon is dropped, a message with no colon makes messages[1] throw
            	        // IndexOutOfRangeException, and a name the mapper lacks raises its
            	        // ArgumentException.
            	        var messages = ex.Errors[0].Message.Split(':');
            	        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messages[0]), messages[1], ex);
                    
                    case SQLServer.ErrorCodes.ConcurrencyViolationError : //DataConcurrencyViolation
                        // The concurrency case keeps the SQL message and wraps the original
                        // exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}
