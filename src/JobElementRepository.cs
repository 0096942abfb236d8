/*
 * Reads and changes JOB_ELEMENT data by handing a purpose-specific factory, a key or entity, and
 * null to the inherited Find, FindOne, Add, Save or Remove methods. Read methods also pass a
 * second factory named for the same query. Each method creates its factory before the try block so
 * the catch can reuse that object as the name mapper for HandleSqlException. HandleSqlException
 * converts a SqlException into RepositoryValidationException, ConcurrencyViolationException or
 * RepositoryFailureException and throws on every path, so callers never see a raw SqlException.
 * Other exception types are not caught here and pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for rows in the JOB_ELEMENT table.
    /// </summary>
    public sealed class JobElementRepository : Repository<JobElement>
    {
        /// <summary>
        /// Holds the same value the constructor passes to the base class.
        /// </summary>
        private string databaseName;

        public JobElementRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets all from JobElement.
        /// </summary>
        public List<JobElement> GetAllFromJobElement()
        {
            // Declared outside the try so the catch block can hand it to HandleSqlException, which
            // asks it to turn a failing parameter name into a property name.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobElementSelectionFactory();
            try
            {
                // The query has no filter, so an empty NullableIdentity fills the key argument
                // that Find requires.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find
                (
                    selectionFactory,
                    new GetAllFromJobElementFactory(),
                    nullableIdentity,
                    null
                );
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException throws on every path, so a SqlException never leads here. The
            // compiler cannot see that the helper always throws, and it requires a return on every
            // path after the catch; the same holds for the fallback returns below.
            return new List<JobElement>();
        }

        /// <summary>
        /// Gets JobElement by JobID.
        /// </summary>
        public List<JobElement> GetJobElementByJobID(long jobID)
        {
            ISelectionFactory<long> selectionFactory = new GetJobElementByJobIDSelectionFactory();
            try
            {
                // jobID is a long, matching the ISelectionFactory<long> type of the factory above.
                return Find
                (
                    selectionFactory,
                    new GetJobElementByJobIDFactory(),
                    jobID,
                    null
                );
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<JobElement>();
        }

        /// <summary>
        /// Gets JobElement by JobID.
        /// </summary>
        public List<JobElement> GetManyJobElementByManyJobID(string jobIDs, int? flags = null)
        {
            // The jobIDs string and the optional flags are bundled into one identity object
            // because Find takes a single key argument; flags stays null when the caller omits it.
            GetManyJobElementByManyJobIDIdentity filterFieldsIdentity =
                new GetManyJobElementByManyJobIDIdentity(jobIDs, flags);
            ISelectionFactory<GetManyJobElementByManyJobIDIdentity> selectionFactory =
                new GetManyJobElementByManyJobIDSelectionFactory();
            try
            {
                return Find
                (
                    selectionFactory,
                    new GetManyJobElementByManyJobIDFactory(),
                    filterFieldsIdentity,
                    null
                );
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<JobElement>();
        }

        /// <summary>
        ///  Gets a JobElement by JobElementID.
        /// </summary>
        public JobElement GetJobElementByJobElementID(int jobElementIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetJobElementByJobElementIDSelectionFactory();
            try
            {
                // Unlike the list methods, this one returns a single JobElement from FindOne
                // rather than a list.
                return FindOne
                (
                    selectionFactory,
                    new GetJobElementByJobElementIDFactory(),
                    jobElementIDField,
                    null
                );
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // As with the list fallbacks, a SqlException is rethrown in translated form, so
            // callers do not receive this blank JobElement because of a database error.
            return new JobElement();
        }

        /// <summary>
        /// Gets JobElement by filter fields.
        /// </summary>
        public List<JobElement> GetJobElementSearch(long? jobID, int? locationID, int? elementID, string digestCode, string analysisCode, string elementName, string elementSymbol, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetJobElementSearchIdentity> selectionFactory = new GetJobElementSearchSelectionFactory();
            try
            {
                // All eleven filters, including the paging values currentPage and pageSize and the
                // sortBy text, travel together in one identity, and any of the nullable ones may
                // be null.
                GetJobElementSearchIdentity getJobElementSearchIdentity = new GetJobElementSearchIdentity(jobID, locationID, elementID, digestCode, analysisCode, elementName, elementSymbol, flags, currentPage, pageSize, sortBy);
                return Find
                (
                    selectionFactory,
                    new GetJobElementSearchFactory(),
                    getJobElementSearchIdentity,
                    null
                );
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<JobElement>();
        }

        /// <summary>
        /// Inserts and update JobElement with Xml
        /// </summary>
        public void JobElementInsertAndUpdateXML(string xml)
        {
            JobElementInsertAndUpdateXMLSelectionFactory selectionFactory = new JobElementInsertAndUpdateXMLSelectionFactory();
            try
            {
                // The XML string goes through the inherited Remove overload as its key, and the
                // selection factory supplies the mapper for errors. The method returns nothing to
                // the caller.
                Remove(selectionFactory, xml, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
        }

        /// <summary>
        /// Deletes and Selects JobElement with Xml
        /// </summary>
        public void JobElementDeleteAndSelectJobElementXML(string xml)
        {
            JobElementDeleteAndSelectJobElementXMLSelectionFactory selectionFactory = new JobElementDeleteAndSelectJobElementXMLSelectionFactory();
            try
            {
                // Takes the same Remove route as JobElementInsertAndUpdateXML, with a different
                // factory, and also returns nothing.
                Remove(selectionFactory, xml, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
        }

        /// <summary>
        /// Gets Priority JobElements.
        /// </summary>
        public List<JobElement> GetPriorityJobElements(int locationID)
        {
            ISelectionFactory<int> selectionFactory = new GetPriorityJobElementsSelectionFactory();
            try
            {
                return Find
                (
                    selectionFactory,
                    new GetPriorityJobElementsFactory(),
                    locationID,
                    null
                );
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<JobElement>();
        }


        /// <summary>
        /// Add JobElement to the database.
        /// </summary>
        public void Add(JobElement jobElement)
        {
            JobElementInsertFactory insertFactory =
                new JobElementInsertFactory();
            try
            {
                // The three-argument call selects the inherited Add rather than this one-argument
                // method, so it does not recurse.
                Add(insertFactory, jobElement, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Remove a JobElement from the database.
        /// </summary>
        public void Remove(int jobElementID)
        {
            IDeleteFactory<int> deleteFactory =
                new JobElementDeleteFactory();
            try
            {
                // Three arguments select the inherited Remove, not this one-argument overload, so
                // there is no recursion.
                Remove(deleteFactory, jobElementID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Delete the JobElement(s) for the given Job from the database.
        /// </summary>
        public void DeleteJobElementsByJobID(long jobID)
        {
            IDeleteFactory<long> deleteFactory =
                new JobElementDeleteByJobFactory();
            try
            {
                // The long jobID matches IDeleteFactory<long>. This deletes by job, whereas
                // Remove(int) deletes by a single element ID.
                Remove(deleteFactory, jobID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Save JobElement to the database.
        /// </summary>
        public void Save(JobElement jobElement)
        {
            JobElementUpdateFactory updateFactory =
                new JobElementUpdateFactory();
            try
            {
                // JobElementUpdateFactory serves as both the update factory and the mapper. If the
                // update procedure reports a validation error on 'jobID', the resulting exception
                // names the property 'JobID'.
                Save(updateFactory, jobElement, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        /// <summary>
        /// Deletes JobElement By JobElementIds.
        /// </summary>
        public void DeleteJobElementByJobElementIds(string ids)
        {
            DeleteJobElementByJobElementIdsFactory deleteFactory =
                new DeleteJobElementByJobElementIdsFactory();
            try
            {
                // ids is passed as one unparsed string key.
                Remove(deleteFactory, ids, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Translates a SqlException and always throws. Only an error whose Number equals
        /// SQLServer.ErrorCodes.SqlUserRaisedError is inspected further, and its State then selects
        /// the validation or concurrency branch. Any other Number or State falls through to
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex,IDbToBusinessEntityNameMapper mapper)
        {
            //If app level exception
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                //Validation failure
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    //Application error code: the message is a delimited string of
                    //the param and message text
                    //'PARAMETER:MESSAGE'
                    string[] error = ex.Errors[0].Message.Split(':');

                    // Example: the first error's message 'jobID:Value required' splits into
                    // 'jobID' and 'Value required'. The mapper turns 'jobID' into the property
                    // name, and error[1] becomes the message text; only the text up to a second
                    // colon is kept. JobElementUpdateFactory's mapper throws ArgumentException for
                    // names it lacks, and that exception would escape instead.
                    string businessEntityField =  
                        mapper.MapDbParameterToBusinessEntityProperty(error[0]);

                    throw new RepositoryValidationException(businessEntityField, error[1],ex);
                }
                //Concurrency failure
                if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    //Application error code: the message is a delimited string of
                    //the clientLastUpdatedOn and physicalLastUpdatedOn dates
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }                
            }
            
            //We treat all other exceptions as technical issues
            throw new RepositoryFailureException(ex);            
        }
    }
}
