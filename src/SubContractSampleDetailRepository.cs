/*
 * Public data access for SubContractSampleDetail rows. Each method builds a command factory, and
 * for reads pairs it with a row-to-entity factory, then passes both to the base Repository Find,
 * FindOne, Add, Remove or Save methods. Every SqlException is routed through HandleSqlException,
 * which uses the same command factory as a name mapper to turn database errors into repository
 * exceptions. Searches return lists, the key lookup returns one entity, and writes return nothing.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Data.SqlClient;
    
    public sealed class SubContractSampleDetailRepository : Repository<SubContractSampleDetail>
    {
        #region Constructors

        /// <summary>
        /// The database name is handed to the base repository unchanged.
        /// </summary>
        public SubContractSampleDetailRepository(string databaseName) : base(databaseName) { }

        #endregion

        #region Public Methods
        
        public List<SubContractSampleDetail> GetAllFromSubContractSampleDetail()
        {
            // The factory is created before the try block so that the catch can pass it to
            // HandleSqlException as the error-name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSubContractSampleDetailSelectionFactory();

            try
            {
                // The empty identity only satisfies the generic Find signature; the GetAll
                // selection factory ignores it.
                NullableIdentity nullableIdentity = new NullableIdentity();

              return Find(selectionFactory, new GetAllFromSubContractSampleDetailFactory(), nullableIdentity); 
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SubContractSampleDetail>();
        }
        
        /// <summary>
        /// The factory pair here is the key-lookup selection factory plus its reader, and FindOne
        /// receives the raw Int64 as the identity.
        /// </summary>
        public SubContractSampleDetail GetSubContractSampleDetailBySubContractSampleDetailID(Int64 SubContractSampleDetailIDField)
        {
            ISelectionFactory<Int64> selectionFactory = new GetSubContractSampleDetailBySubContractSampleDetailIDSelectionFactory();

            try
            {
                return FindOne(selectionFactory, new GetSubContractSampleDetailBySubContractSampleDetailIDFactory(), SubContractSampleDetailIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new SubContractSampleDetail();
        }
        
        public List <SubContractSampleDetail> GetSubContractSampleDetailSearch(Nullable<Int64> subContractSampleDetailID, Nullable<Int64> subContractID, Nullable<Int64> sourceSampleID, Nullable<Int64> subContractSampleID, Nullable<Int32> currentPage, Nullable<Int32> pageSize, string sortBy)
        {
            ISelectionFactory<GetSubContractSampleDetailSearchIdentity> selectionFactory = new GetSubContractSampleDetailSearchSelectionFactory();

            try
            {
                // The seven search arguments are bundled into one identity object, because the
                // selection factory takes a single value.
                GetSubContractSampleDetailSearchIdentity ID = new GetSubContractSampleDetailSearchIdentity(subContractSampleDetailID, subContractID, sourceSampleID, subContractSampleID, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetSubContractSampleDetailSearchFactory(), ID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SubContractSampleDetail>();
        }
        
        public List <SubContractSampleDetail> GetManySubContractSampleDetailByIDs(String strXMLID, String strFieldName)
        {
            // Lookup by a list of IDs uses a shared GetManyByIDS selection factory; only the row
            // reader here is specific to this entity.
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

            try
            {
                // The procedure name is passed as data inside the identity, which lets the shared
                // factory serve this entity.
                GetManyByIDSSearchIdentity ID = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManySubContractSampleDetailByIDs", "");
                return Find(selectionFactory, new GetManySubContractSampleDetailByIDsFactory(), ID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SubContractSampleDetail>();
        }
        
        /// <summary>
        /// Executes the InsertSubContractSampleDetail command. After the operation the
        /// SubContractSampleDetailID attribute of the subContractSampleDetail instance is populated with the newly assigned value.
        /// </summary>
        /// <param name="subContractSampleDetail"></param>
        public void Add(SubContractSampleDetail subContractSampleDetail)
        {
            // Held as the concrete insert factory because HandleSqlException needs its name-mapper
            // interface as well.
            SubContractSampleDetailInsertFactory insertFactory = new SubContractSampleDetailInsertFactory();

            try
            {
                Add(insertFactory, subContractSampleDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
            
        /// <summary>
        /// Executes the DeleteSubContractSampleDetail command.
        /// </summary>
        /// <param name="SubContractSampleDetailID"></param>
        public void Remove(Int64 SubContractSampleDetailID)
        {
            // A SqlException during the delete is converted by HandleSqlException like the other
            // operations.
            IDeleteFactory<Int64> deleteFactory = new SubContractSampleDetailDeleteFactory();

            try
            {
                Remove(deleteFactory, SubContractSampleDetailID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
            
        /// <summary>
        /// Executes the UpdateSubContractSampleDetail command
        /// </summary>
        /// <param name="subContractSampleDetail"></param>
        public void Save(SubContractSampleDetail subContractSampleDetail)
        {
            // The update factory is also passed to HandleSqlException, so it must act as an
            // IDbToBusinessEntityNameMapper too.
            SubContractSampleDetailUpdateFactory updateFactory = new SubContractSampleDetailUpdateFactory();

            try
            {
                Save(updateFactory, subContractSampleDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        
        public List <SubContractSampleDetail> ProcessManySubContractSampleDetailXML(String itemXML)
        {
            // The XML text goes to the batch procedure as-is, and each returned row, including
            // ActionRequired, becomes an entity.
            ISelectionFactory<String> selectionFactory = new ProcessManySubContractSampleDetailXMLSelectionFactory();

            try
            {
                return Find(selectionFactory, new ProcessManySubContractSampleDetailXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SubContractSampleDetail>();
        }
            
        #endregion
        
        #region Private Methods
        /// <summary>
        /// Every path through this method ends in a throw: a validation exception, a concurrency
        /// exception, or a generic repository failure.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the procedures themselves are examined further; any other SQL
            // error goes straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is expected to look like "name:text". For
                        // "subContractID:Required", errors[0] is "subContractID", which maps to
                        // "SubContractID", and errors[1] is "Required". Text after a second colon
                        // is dropped, and a message with no colon leaves errors[1] out of range. A
                        // name the mapper does not know makes it throw ArgumentException instead.
                        string[] errors = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    // A user-raised error with any other state leaves the switch and is wrapped as
                    // a generic failure below.
                    default:
                        break;
                }
            }
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
