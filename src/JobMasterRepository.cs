/*
 * Exposes JobMaster reads and writes by pairing each operation with its own factory and handing
 * both to the generic Repository base methods Find, FindOne, Add, Remove and Save. Each public
 * method catches SqlException and passes it, together with the factory it used, to
 * HandleSqlException. That method turns errors raised by the database into repository exceptions
 * and names the offending entity property through the factory's parameter-name mapping.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class JobMasterRepository : Repository<JobMaster>
    {
        public JobMasterRepository(string databaseName)
            : base( databaseName )
        {
        }

        public List<JobMaster> GetAllFromJobMaster()
        {
            var selectionFactory = new GetAllFromJobMasterSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find<NullableIdentity>(
                    selectionFactory, new GetAllFromJobMasterFactory(), identity, null);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<JobMaster>();
        }

        public JobMaster GetJobMasterByJobMasterID(long JobMasterIDField)
        {
            // The selection factory is created before the try so that the catch block can pass it
            // to HandleSqlException for parameter-name mapping.
            var selectionFactory = new GetJobMasterByJobMasterIDSelectionFactory();
            try
            {
               return FindOne<long>(
                    selectionFactory, new GetJobMasterByJobMasterIDFactory(), JobMasterIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new JobMaster();
        }

        public List<JobMaster> GetJobMasterSearch(long? jobMasterID, string jobName, int? worktypeID, int? divisionID, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            var selectionFactory = new GetJobMasterSearchSelectionFactory();
            try
            {
                // All the filters and paging values are optional and are forwarded as they are,
                // nulls included. They travel in one identity object so that Find can pass them to
                // the search selection factory.
                GetJobMasterSearchIdentity identity = new GetJobMasterSearchIdentity(jobMasterID, jobName, worktypeID, divisionID, locationID, currentPage, pageSize, sortBy);
                return Find<GetJobMasterSearchIdentity>(
                    selectionFactory, new GetJobMasterSearchFactory(), identity, null);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<JobMaster>();
        }


        public void Add(JobMaster jobMaster)
        {
            var insertFactory = new JobMasterInsertFactory();
            try
            {
                Add(insertFactory, jobMaster, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(long JobMasterID)
        {
            IDeleteFactory<long> deleteFactory = new JobMasterDeleteFactory();
            try
            {
                Remove(deleteFactory, JobMasterID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(JobMaster jobMaster)
        {
            var updateFactory = new JobMasterUpdateFactory();
            try
            {
                Save(updateFactory, jobMaster, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }


        /// <summary>
        /// Throws on every path. A user-raised SQL error with state 1 becomes a validation
        /// exception tied to an entity property, and state 2 becomes a concurrency violation.
        /// Anything else, including other states, becomes a general repository failure.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                var state = ex.State;
                switch (state)
                {
                    case 1:

                        // A state 1 message carries the parameter name before a colon and the text
                        // after it. For example, "jobName:Required" with the update factory gives
                        // the property JobName and the message Required. An unknown name makes the
                        // mapper throw ArgumentException instead.
                        var s = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException( mapper.MapDbParameterToBusinessEntityProperty( s[0] ), s[1], ex );

                    case 2:

                        throw new ConcurrencyViolationException( ex.Message, ex );
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
