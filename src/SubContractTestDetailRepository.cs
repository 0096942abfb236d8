using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Produce Repository<SubContractTestDetail> object to manipulate stateful SubContractTestDetail object from database.
    /// </summary>
    public sealed class SubContractTestDetailRepository : Repository<SubContractTestDetail>
    {
        #region Constructors
        /// <summary>
        /// This constructor will allow overloading constructor of Repository abstract class.
        /// </summary>
        /// <param name="databaseName">Provide database name to connect with.</param>
        public SubContractTestDetailRepository(string databaseName) : base(databaseName) { }
        #endregion

        /// <summary>
        /// Retrieve collection of SubContractTestDetail from database through repository.
        /// </summary>
        /// <returns>Return collection of SubContractTestDetail.</returns>
        public List<SubContractTestDetail> GetAllFromSubContractTestDetail()
        {
            // Instantiate GetAllFromSubContractTestDetailSelectionFactory class.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSubContractTestDetailSelectionFactory();
            // The selection factory is created outside the try block so the catch handler can pass
            // it to HandleSqlException as the name mapper.
            try
            {
                // No filter applies here, so an empty NullableIdentity only satisfies the generic
                // Find signature.
                NullableIdentity nullableIdentity = new NullableIdentity();
                // Construct selection command using selection factory and retrieve datareader through repository, and construct SubContractTestDetail using SubContractTestDetail factory and assigned result to target collection.
                return Find(selectionFactory, new GetAllFromSubContractTestDetailFactory(), nullableIdentity);
            }
            // Handle exception if any SQL error raised while retrieving data from data source.
            catch (SqlException ex) { HandleSqlException(ex, selectionFactory); }
            // This line is reached only if HandleSqlException returns, and it always throws, so in
            // practice callers never receive this empty list for a SQL error.
            return new List<SubContractTestDetail>();
        }

        /// <summary>
        /// Retrieve single SubContractTestDetail from database through repository.
        /// </summary>
        /// <param name="SubContractTestDetailIDField">Value for SubContractTestDetailID to retrieve SubContractTestDetail from database. </param>
        /// <returns>Return single SubContractTestDetail.</returns>
        public SubContractTestDetail GetSubContractTestDetailBySubContractTestDetailID(Int64 SubContractTestDetailIDField)
        {
            // Instantiate GetSubContractTestDetailBySubContractTestDetailIDSelectionFactory class.
            ISelectionFactory<Int64> selectionFactory = new GetSubContractTestDetailBySubContractTestDetailIDSelectionFactory();
            // Find and FindOne are inherited from Repository, and only SqlException is translated
            // here; any other exception reaches the caller unchanged.
            try
            {
                // Construct selection command using selection factory and retrieve SubContractTestDetail from database through repository, and construct SubContractTestDetail using factory.
                return FindOne(selectionFactory, new GetSubContractTestDetailBySubContractTestDetailIDFactory(), SubContractTestDetailIDField);
            }
            // Handle exception if any SQL error raised while retrieving data from data source.
            catch (SqlException ex) { HandleSqlException(ex, selectionFactory); }
            // HandleSqlException always throws, so this blank entity is never returned after a SQL
            // error; it exists so that every code path returns a value.
            return new SubContractTestDetail();
        }

        /// <summary>
        /// Retrieve collection of SubContractTestDetail from database using identity to retrieve SubContractTestDetail from database.
        /// </summary>
        /// <returns>Return collection of SubContractTestDetail.</returns>
        public List<SubContractTestDetail> GetSubContractTestDetailSearch(Nullable<Int64> subContractTestDetailID, Nullable<Int64> subContractSampleDetailID, Nullable<Int64> subContractID, Nullable<Int64> sourceTestID, Nullable<Int64> subContractTestID, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            // Instantiate GetSubContractTestDetailSearchSelectionFactory class.
            ISelectionFactory<GetSubContractTestDetailSearchIdentity> selectionFactory = new GetSubContractTestDetailSearchSelectionFactory();
            // Any argument left null is passed through the identity unchanged, and how a null
            // filter or null paging value is treated is up to the stored procedure.
            try
            {
                // Construct GetSubContractTestDetailSearchIdentity class using SubContractTestDetail properties.
                GetSubContractTestDetailSearchIdentity extendedSearchIdentity = new GetSubContractTestDetailSearchIdentity(subContractTestDetailID,subContractSampleDetailID,subContractID,sourceTestID,subContractTestID, currentPage, pageSize, sortBy);
                // Construct selection command using selection factory with identity object using search factory and assigned result to target collection.
                return Find(selectionFactory, new GetSubContractTestDetailSearchFactory(), extendedSearchIdentity);
            }
            // Handle exception if any SQL error raised while retrieving data from data source.
            catch (SqlException ex) { HandleSqlException(ex, selectionFactory); }
            // As in the other finders, this return only satisfies the compiler, because the catch
            // above always throws.
            return new List<SubContractTestDetail>();
        }

        /// <summary>
        /// Retrieve collection of SubContractTestDetail from database using ManyByIDSSearchIdentity without paging.
        /// </summary>
        /// <param name="strXMLID">Provide ID list in XML format in order to retrieve SubContractTestDetails from database in bulk.</param>
        /// <param name="strFieldName">Provide ID field name with type in order to retrieve SubContractTestDetails from database in bulk.</param>
        /// <returns>Return collection of SubContractTestDetail.</returns>
        public List<SubContractTestDetail> GetManySubContractTestDetailByIDs(String strXMLID,String strFieldName)
        {
            // Instantiate GetManyByIDSSelectionFactory class.
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            // The third argument names the stored procedure the bulk lookup runs, and the last
            // argument is passed as an empty string; the XML ID list is handed over as text
            // without being checked here.
            try
            {
                // Construct GetManyByIDSSearchIdentity class using ID list in XML format and ID field name.
                GetManyByIDSSearchIdentity manyByIDSSearchIdentity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName,"GetManySubContractTestDetailByIDs","");
                // Construct selection command using selection factory with identity object using search factory and assigned result to target collection.
                return Find(selectionFactory, new GetManySubContractTestDetailByIDsFactory(), manyByIDSSearchIdentity);
            }
            // Handle exception if any SQL error raised while retrieving data from data source.
            catch (SqlException ex) { HandleSqlException(ex, selectionFactory); }
            // Reached only if HandleSqlException returns, which never happens because it throws on
            // every path.
            return new List<SubContractTestDetail>();
        }

        /// <summary>
        /// Add new SubContractTestDetail into database through repository.
        /// </summary>
        /// <param name="subContractTestDetail">Provide SubContractTestDetail property to add in Database.</param>
        public void Add(SubContractTestDetail subContractTestDetail)
        {
            // Instantiate SubContractTestDetailInsertFactory class.
            SubContractTestDetailInsertFactory insertFactory = new SubContractTestDetailInsertFactory();
            // The insert factory is declared with its concrete type because it has to serve both
            // as the insert factory and as the name mapper for validation errors.
            try
            {
                // Save assigned properties using insert command.
                Add(insertFactory, subContractTestDetail);
            }
            // Handle exception if any SQL error raised while saving data to data source.
            catch (SqlException ex) { HandleSqlException(ex, insertFactory); }
        }

        /// <summary>
        /// Remove SubContractTestDetail from database through repository.
        /// </summary>
        /// <param name="SubContractTestDetailID">Provide SubContractTestDetailID value to remove SubContractTestDetail from Database.</param>
        public void Remove(Int64 SubContractTestDetailID)
        {
            // Instantiate SubContractTestDetailDeleteFactory class.
            IDeleteFactory<Int64> deleteFactory = new SubContractTestDetailDeleteFactory();
            // A SQL error raised by the delete is translated with the delete factory as mapper, so
            // field names in validation messages are resolved against that factory's parameter
            // names.
            try
            {
                // Remove assigned SubContractTestDetail from database using delete command.
                Remove(deleteFactory, SubContractTestDetailID);
            }
            // Handle exception if any SQL error raised while saving data to data source.
            catch (SqlException ex) { HandleSqlException(ex, deleteFactory); }
        }

        /// <summary>
        /// Update SubContractTestDetail into database through repository.
        /// </summary>
        /// <param name="subContractTestDetail">Provide SubContractTestDetail property to update in Database.</param>
        public void Save(SubContractTestDetail subContractTestDetail)
        {
            // Instantiate SubContractTestDetailUpdateFactory class.
            SubContractTestDetailUpdateFactory updateFactory = new SubContractTestDetailUpdateFactory();
            // The update factory maps the stored procedure's parameter names back to entity
            // properties when the database reports a validation error.
            try
            {
                // Save assigned properties using update command.
                Save(updateFactory,subContractTestDetail);
            }
            // Handle exception if any SQL error raised while saving data to data source.
            catch (SqlException ex) { HandleSqlException(ex, updateFactory); }
        }

        #region ProcessBulkSubContractTestDetail
        /// <summary>
        /// Creates/Updates/Deletes many SubContractTestDetail into database through repository.
        /// </summary>
        /// <param name="itemXML">Provide collection of SubContractTestDetail property to add,Update or Delete in Database.</param>
        public List<SubContractTestDetail> ProcessManySubContractTestDetailXML(String itemXML)
        {
            // Instantiate ProcessManySubContractTestDetailXMLSelectionFactory class.
            ISelectionFactory<String> selectionFactory = new ProcessManySubContractTestDetailXMLSelectionFactory();
            // The bulk create, update and delete runs through the selection path because the
            // procedure returns the resulting rows, which are built into entities.
            try
            {
                // Construct selection command using selection factory and retrieve datareader through repository, and construct SubContractTestDetail using SubContractTestDetail factory and assigned result to target collection.
                return Find(selectionFactory, new ProcessManySubContractTestDetailXMLFactory(), itemXML);
            }
            // Handle exception if any SQL error raised while saving data to data source.
            catch (SqlException ex) { HandleSqlException(ex, selectionFactory); }
            // This line is never reached after a SqlException, since the handler always throws.
            return new List<SubContractTestDetail>();
        }
        #endregion

        /// <summary>
        /// This method acts as an error handler.
        /// </summary>
        /// <param name="ex">Pass System.Data.SqlClient error information. </param>
        /// <param name="mapper">Pass Database to Business Entity property name mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server assigns to RAISERROR calls that give a message
            // string, so only errors raised by the procedures themselves are classified here.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The procedures use the RAISERROR state to say what kind of failure occurred:
                // state 1 is a validation error and state 2 is a concurrency conflict.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message must have the form "parameter:text". The part
                        // before the first colon is the database parameter name and the second
                        // part is the message text. Any text after a second colon is dropped.
                        string[] strMessageArray = ex.Errors[0].Message.Split(':');
                        // If the message has no colon, index 1 is out of range and an
                        // IndexOutOfRangeException replaces the intended exception. A parameter
                        // name the mapper does not know makes it throw an ArgumentException
                        // instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strMessageArray[0]), strMessageArray[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // For a concurrency conflict the whole server message is kept, and the
                        // original SqlException is attached as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Every other SQL error, including a 50000 error with a state other than 1 or 2,
            // becomes a general repository failure, so this method never returns normally.
            throw new RepositoryFailureException(ex);
        }
    }
}
