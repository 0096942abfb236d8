/*
 * Reads and writes storage item caution records through the generic Repository base. Each public
 * method creates the factory that builds its database command, plus a row factory for reads, and
 * passes them to the base Find, FindOne, Add, Remove or Save. Each method catches SqlException and
 * hands it to the private HandleSqlException. That helper turns it into a repository exception and
 * uses the command factory to map a failing database parameter back to an entity property name. A
 * raw SqlException never leaves these methods.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class StorageItemCautionRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution>
    {

    #region Public Methods
        /// <summary>
        /// The database name is handed to the base constructor; this class declares no fields of
        /// its own.
        /// </summary>
        public StorageItemCautionRepository(string databaseName) : base(databaseName) { }


        #region Gets
        public List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution> GetAllFromStorageItemCaution()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromStorageItemCautionSelectionFactory();

            try
            {
                // A default NullableIdentity is passed, so this query gets no filter value from
                // the caller.
                NullableIdentity identity = new NullableIdentity();
                
                return Find(
                           selectionFactory,
                           new GetAllFromStorageItemCautionFactory(),
                           identity);    
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so a database error surfaces as an exception
                // rather than as an empty list.
                HandleSqlException(ex, selectionFactory);            
            }              
            return new List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution>();   
        }

        public BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution GetStorageItemCautionByStorageItemCautionID(int StorageItemCautionIDField)
        {          
            ISelectionFactory<int> selectionFactory = 
                new GetStorageItemCautionByStorageItemCautionIDSelectionFactory();

            try
            {
                // FindOne takes the int ID directly as the selection key, with no identity
                // wrapper.
                return FindOne( 
                        selectionFactory,
                        new GetStorageItemCautionByStorageItemCautionIDFactory(),
                        StorageItemCautionIDField);
            }
            catch (SqlException ex)
            {                
                HandleSqlException(ex, selectionFactory);   
            }               
           return new BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution();
        }        

    
        public 
        List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution> 
        GetStorageItemCautionSearch(int? storageItemID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetStorageItemCautionSearchIdentity> selectionFactory = 
                new GetStorageItemCautionSearchSelectionFactory();
            
            try
            {
                // The filter and paging values travel together in one identity object, and nulls
                // are passed on unchanged by this method.
                GetStorageItemCautionSearchIdentity identity = 
                    new GetStorageItemCautionSearchIdentity(storageItemID, currentPage, pageSize, sortBy);
                
                return Find(
                        selectionFactory,
                        new GetStorageItemCautionSearchFactory(),
                        identity);
                
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution>();
        }    
        
         #endregion

        #region Add

        public void Add(BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution storageItemCaution)
        { 
            StorageItemCautionInsertFactory addFactory = 
                new StorageItemCautionInsertFactory();

            try
            {
                // The insert factory also serves as the mapper if the insert is rejected, so a
                // validation error is reported under a property name that factory knows.
                Add(addFactory, storageItemCaution);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, addFactory);
            }            
        }
        #endregion

        #region Remove
        public void Remove(int StorageItemCautionID)
        {                
            IDeleteFactory<int> deleteFactory = new StorageItemCautionDeleteFactory();
            
            try
            {                
                // Only the integer key is needed to remove a record. A database error raised by
                // the delete goes through the delete factory's mapping.
                Remove(deleteFactory, StorageItemCautionID);                           
            }
            catch (SqlException ex)
            {                
                HandleSqlException(ex, deleteFactory);                   
            } 
        }
        #endregion

        #region Save
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution storageItemCaution)
        {
            StorageItemCautionUpdateFactory updateFactory =
                new StorageItemCautionUpdateFactory();
            
            try
            {              
                // A concurrency-state error raised during the update reaches the caller as
                // ConcurrencyViolationException.
                Save(updateFactory, storageItemCaution);
            }
            catch (SqlException ex)
            {
                 HandleSqlException(ex, updateFactory);                    
            }
        }
        #endregion                      

    #region PO Mumbo Jumbo

        public List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution> GetManyStorageItemCautionsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // Passes this method's name as a string, together with the XML field list, the
                // search field and the optional extra parameter, which defaults to an empty
                // string.
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyStorageItemCautionsByField", extraParameter);
                // Rows are built by GetStorageItemCautionSearchFactory, so this query must return
                // the columns that factory reads.
                return Find(selectionFactory, new GetStorageItemCautionSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution>();
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution> ProcessManyStorageItemCautionXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyStorageItemCautionXMLSelectionFactory();
            try
            {
                // The raw XML string itself is the selection key; this method does not parse or
                // check it.
                return Find(selectionFactory, new ProcessManyStorageItemCautionXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.StorageItemCaution>();

        }
        #endregion

    #endregion

        #region Helpers
        
        /// <summary>
        /// Every path ends in a throw. A user-raised error in the validation state must carry a
        /// message of the form parameter:text. The part before the first colon is mapped to a
        /// property name and the part after it becomes the message. Example with the update factory
        /// as mapper: 'caution:too long: 500 max' splits into 'caution', 'too long' and ' 500 max',
        /// giving property Caution with message 'too long'. A parameter name the mapper does not
        /// know makes it throw ArgumentException instead.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // deal with user-defined exceptions from SQL Server rules
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Any state other than the two handled leaves the switch and falls to the generic
                // RepositoryFailureException, as does any other error number.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // data validation
                        string[] message = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // concurrency violation
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // generic catch-all for SQL Server exceptions
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
