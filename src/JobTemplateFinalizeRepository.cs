/*
 * Gives the rest of the data layer typed operations on JobTemplateFinalize records. Each public
 * method builds the factory for its stored-procedure operation and hands it to the matching
 * base-class call (Find, FindOne, Add, Remove or Save). Any SqlException is passed to
 * HandleSqlException together with that same factory, which also serves as the parameter-name
 * mapper. Reads return a list or a single entity, and writes return nothing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class JobTemplateFinalizeRepository : Repository<JobTemplateFinalize>
    {
        public JobTemplateFinalizeRepository(string databaseName) : base(databaseName)
        {
        }

        public List<JobTemplateFinalize> GetAllFromJobTemplateFinalize()
        {
            // Declared before the try so the same instance can be passed to HandleSqlException as
            // the name mapper in the catch block.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobTemplateFinalizeSelectionFactory();
            try
            {
                // An empty NullableIdentity is built only because Find needs a search value whose
                // type matches ISelectionFactory<NullableIdentity>.
                var search = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromJobTemplateFinalizeFactory(), search);
            }
            catch (SqlException exc)
            {
                HandleSqlException(exc, selectionFactory);
            }
            return new List<JobTemplateFinalize>();
        }


        public JobTemplateFinalize GetJobTemplateFinalizeByJobTemplateFinalizeID(int jobTemplateFinalizeID)
        {
            ISelectionFactory<int> selectionFactory = new GetJobTemplateFinalizeByJobTemplateFinalizeIDSelectionFactory();
            try
            {
                // The raw ID is the search value itself, which matches the ISelectionFactory<int>
                // type of this selection factory.
                return FindOne(selectionFactory, new GetJobTemplateFinalizeByJobTemplateFinalizeIDFactory(), jobTemplateFinalizeID);
            }
            catch (SqlException exc)
            {
                HandleSqlException(exc, selectionFactory);
            }
            return new JobTemplateFinalize();
        }


        public List<JobTemplateFinalize> GetJobTemplateFinalizeSearch(int? jobTemplateFinalizeID, int? jobTemplateID, int? locationID, string sampleNumber, string elementSymbol, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetJobTemplateFinalizeSearchIdentity> selectionFactory = new GetJobTemplateFinalizeSearchSelectionFactory();
            try
            {
                // Find takes a single search value, so all the filter, paging and sort arguments
                // are packed into one identity object, null ones included.
                var search = new GetJobTemplateFinalizeSearchIdentity(jobTemplateFinalizeID, jobTemplateID, locationID, sampleNumber, elementSymbol, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetJobTemplateFinalizeSearchFactory(), search);
            }
            catch (SqlException exc)
            {
                HandleSqlException(exc, selectionFactory);
            }
            return new List<JobTemplateFinalize>();
        }




        public void Add(JobTemplateFinalize jobTemplateFinalize)
        {
            JobTemplateFinalizeInsertFactory insertFactory = new JobTemplateFinalizeInsertFactory();
            try
            {
                // The insert factory is kept in a local variable so that it can also be passed to
                // HandleSqlException as the name mapper.
                Add(insertFactory, jobTemplateFinalize);
            }
            catch (SqlException exc)
            {
                HandleSqlException(exc, insertFactory);
            }
        }


        public void Remove(int jobTemplateFinalizeID)
        {
            IDeleteFactory<int> deleteFactory = new JobTemplateFinalizeDeleteFactory();
            try
            {
                Remove(deleteFactory, jobTemplateFinalizeID);
            }
            catch (SqlException exc)
            {
                HandleSqlException(exc, deleteFactory);
            }
        }


        public void Save(JobTemplateFinalize jobTemplateFinalize)
        {
            JobTemplateFinalizeUpdateFactory updateFactory = new JobTemplateFinalizeUpdateFactory();
            try
            {
                Save(updateFactory, jobTemplateFinalize);
            }
            catch (SqlException exc)
            {
                HandleSqlException(exc, updateFactory);
            }
        }



        /// <summary>
        /// Every path ends in a throw, so a caller receives one of three repository exceptions in
        /// place of the raw SqlException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further. Their State separates a validation
            // error from a concurrency violation, and any other state or error number falls
            // through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is split on colons. For example,
                        // "locationID:must be positive" gives the field "locationID" and the text
                        // "must be positive", and any segment after a second colon is not passed
                        // on.
                        string[] fieldAndMessage = ex.Errors[0].Message.Split(':');
                        // The mapper turns the procedure's parameter name into the entity property
                        // name. If it does not know that name, its ArgumentException is thrown
                        // from here instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(fieldAndMessage[0]), fieldAndMessage[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }


    }
}
