/*
 * Gives callers typed methods for reading and changing MasterConfigMapping rows, all built from
 * the same pattern. Each method picks a factory that turns its arguments into a stored-procedure
 * command and, for reads, a factory that turns result rows into objects. It then hands both to the
 * base Repository methods Find, FindOne, Add, Remove or Save. Any SqlException from those calls
 * goes to HandleSqlException, which converts it into a repository exception using the command
 * factory's parameter-name mapper.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Represents the repository for the MasterConfigMapping entity.
    /// </summary>
    public sealed class MasterConfigMappingRepository : Repository<MasterConfigMapping>
    {
        /// <summary>
        /// The database name is only forwarded to the base class.
        /// </summary>
        public MasterConfigMappingRepository(string databaseName)
            : base(databaseName)
        {
        }

        #region Methods
        public List<MasterConfigMapping> GetAllFromMasterConfigMapping()
        {
            // Each command factory is created before the try block so that the catch block can
            // pass it to HandleSqlException as the mapper for parameter names.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromMasterConfigMappingSelectionFactory();
            try
            {
                NullableIdentity id = new NullableIdentity();
                IDomainObjectFactory<MasterConfigMapping> factory = new GetAllFromMasterConfigMappingFactory();
                return Find(selectionFactory, factory, id);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<MasterConfigMapping>();
        }

        public MasterConfigMapping GetMasterConfigMappingBySource(string SourceField)
        {
            ISelectionFactory<string> selectionFactory = new GetMasterConfigMappingBySourceSelectionFactory();
            try
            {
                IDomainObjectFactory<MasterConfigMapping> factory = new GetMasterConfigMappingBySourceFactory();
                // FindOne looks up a single mapping by the given source field value.
                return FindOne(selectionFactory, factory, SourceField);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new MasterConfigMapping();
        }

        public List<MasterConfigMapping> GetMasterConfigMappingSearch(string source, string sourceID, string target, string targetID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetMasterConfigMappingSearchIdentity> selectionFactory = new GetMasterConfigMappingSearchSelectionFactory();
            try
            {
                // The search arguments are bundled unchanged; paging and sort values are not
                // checked here.
                GetMasterConfigMappingSearchIdentity id = new GetMasterConfigMappingSearchIdentity(source, sourceID, target, targetID, active, currentPage, pageSize, sortBy);
                IDomainObjectFactory<MasterConfigMapping> factory = new GetMasterConfigMappingSearchFactory();
                return Find(selectionFactory, factory, id);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<MasterConfigMapping>();
        }

        public List<MasterConfigMapping> GetManyMasterConfigMappingByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The stored-procedure name is passed as data to the shared
                // GetManyByIDSSelectionFactory, together with the XML of IDs and the field name.
                // Rows are read with the same factory as GetAllFromMasterConfigMapping, so this
                // procedure must return the same columns.
                GetManyByIDSSearchIdentity id = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyMasterConfigMappingByIDs", "");
                IDomainObjectFactory<MasterConfigMapping> factory = new GetAllFromMasterConfigMappingFactory();
                return Find(selectionFactory, factory, id);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<MasterConfigMapping>();
        }

        /// <summary>
        /// Add, Remove and Save delegate to the base overloads with an insert, delete or update
        /// factory. They return nothing, so a failure shows up only as an exception.
        /// </summary>
        public void Add(MasterConfigMapping masterConfigMapping)
        {
            MasterConfigMappingInsertFactory insertFactory = new MasterConfigMappingInsertFactory();
            try
            {
                Add(insertFactory, masterConfigMapping);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(MasterConfigMapping Source)
        {
            IDeleteFactory<MasterConfigMapping> deleteFactory = new MasterConfigMappingDeleteFactory();
            try
            {
                // The whole entity is handed to the delete factory, which builds the command from
                // it.
                Remove(deleteFactory, Source);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(MasterConfigMapping masterConfigMapping)
        {
            MasterConfigMappingUpdateFactory updateFactory = new MasterConfigMappingUpdateFactory();
            try
            {
                Save(updateFactory, masterConfigMapping);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        public List<MasterConfigMapping> ProcessManyMasterConfigMappingXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyMasterConfigMappingXMLSelectionFactory();
            try
            {
                IDomainObjectFactory<MasterConfigMapping> factory = new ProcessManyMasterConfigMappingXMLFactory();
                // The XML text goes to the procedure as a single string parameter, and each
                // returned row becomes a MasterConfigMapping that also carries ActionRequired.
                return Find(selectionFactory, factory, itemXML);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<MasterConfigMapping>();
        }
        #endregion

        /// <summary>
        /// Never returns normally: every path ends in a throw, so a SqlException always leaves the
        /// calling method as one of three repository exceptions, or as the mapper's
        /// ArgumentException.
        /// </summary>
        private void HandleSqlException(
            System.Data.SqlClient.SqlException ex,
            IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors carrying the user-raised error number are examined further. Any other
            // error number goes straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error state tells validation failures from concurrency failures; any other
                // state falls out of the switch to the generic failure below.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is read as "parameter:text". For example,
                        // "source:some text" splits into "source" and "some text", and with the
                        // update factory as mapper "source" becomes property "Source". Text after
                        // a second colon is dropped. A message with no colon makes split[1] throw
                        // IndexOutOfRangeException, and a name the mapper does not know makes it
                        // throw ArgumentException.
                        string[] split = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(split[0]),
                            split[1],
                            ex);

                    // Concurrency violations pass on the full SQL message with the original
                    // exception as inner exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(
                            ex.Message,
                            ex);
                }
            }

            // Reached for every error not matched above, with the SqlException wrapped as the
            // inner cause.
            throw new RepositoryFailureException(ex);
        }
    }
}
