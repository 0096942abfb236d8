using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// <para>This is the DAC for the JobLabSectionAnalysis entity encapsulating the selects
    /// to the <see cref = "BraveNor.LIMS.DAL" /> for
    /// entities of type <see cref = "BraveNor.LIMS.DAL.BusinessEntities.JobLabSectionAnalysis" />.</para>
    /// <para>At a minimum, if implementing an additional derived class this object will
    /// need to know which EnterpriseLibrary database instance to use.</para>
    /// <para>It will also need to know how to construct the appropriate statement according 
    /// to the specific domain object type in this case <see cref = "BraveNor.LIMS.DAL.BusinessEntities.JobLabSectionAnalysis" />.</para>
    /// <seealso cref="http://www.microsoft.com/downloads/details.aspx?FamilyID=5f3944e7-2c24-46ff-a9ae-3e1132035e96&DisplayLang=en"/>
    /// </summary>

    public sealed class JobLabSectionAnalysisRepository : Repository<JobLabSectionAnalysis>
    {
        #region Properties and Fields

        //DB instance name.
        private string databaseName;
        #endregion




        /// <summary>
        /// This is the constructor. 
        /// </summary>
        public JobLabSectionAnalysisRepository
            (string databaseName
            )
            : base(databaseName)
        {
            // Kept alongside the value passed to the base constructor; this class never reads it.
            this.databaseName = databaseName;

        }

        #region GetJobLabSectionByManyJobID
        /// <summary>
        /// <para>A method used to retrieve instances of all job lab section analyses based on many job ids</para> 
        /// </summary>
        /// <param name="jobIds">
        /// This is the parameter passed into the query to retrieve the entity.
        /// </param>
        /// <returns>
        /// A <see cref = "List<JobLabSectionAnalysis>" />.
        /// </returns>
        public List<JobLabSectionAnalysis> GetManyJobLabSectionAnalysisByManyJobID(List<long> jobIds)
        {
            GetJobLabSectionAnalysisByManyJobIDSelectionFactory selectionFactory = new GetJobLabSectionAnalysisByManyJobIDSelectionFactory();
            // The ids are joined into one string, so 4, 7 and 8 are sent as "4,7,8".
            string jobIDs = string.Join(",", jobIds);
            try
            {

                string identity = jobIDs;


                // The domain factory must match the columns returned by the many-job analysis
                // procedure.
                return Find<String>(selectionFactory, new GetJobLabSectionAnalysisByJobLabSectionIDFactory(), identity, null);
            }
            catch (SqlException sqlEx)
            {
                // Always throws, so the empty list after it is reached only if the handler
                // changes.
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<JobLabSectionAnalysis>();
        }
        #endregion

        /// <summary>
        ///     <para>
        ///     This handles any <see cref="SqlException"/> thrown.  It filters 
        ///     the exceptions looking to return either a <see cref="ConcurrencyViolationException" />
        ///     or wrapping it in a framework <see cref="RepositoryFailureException"/>.  It also 
        ///     handles validation of the <see cref="BraveNor.LIMS.DAL.BusinessEntities.JobLabSectionAnalysis" />.
        ///     </para>
        ///     <para>
        ///     The use of the appropriate validation constants prevents the need to perform numerous 
        ///     data access calls to the IMD to retrieve various foreign key profile values.
        ///     </para>
        /// </summary>
        /// <param name="ex">
        ///     The <see cref="SqlException"/> exception instance passed from the
        ///     calling method.  This is what we want to filter.
        /// </param>
        /// <param name="mapper">
        ///     The <see cref="IDbToBusinessEntityNameMapper"/> instance is needed
        ///     to deal with the argument exception instances that can be raise when
        ///     constructing a validation exception instance (<see cref="RepositoryValidationException"/>
        /// </param>
        /// <seealso cref ="RepositoryFailureException"/>
        /// <seealso cref ="RepositoryValidationException"/>
        /// <seealso cref ="ConcurrencyViolationException"/>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            //50000 is the generic exception thrown by the RAISEERROR TSQL function.
            //http://msdn2.microsoft.com/en-us/library/ms178592(SQL.90).aspx
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                //State 1 marks a validation error.
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                    #region Validation

                {
                    // Expects a message shaped as "parameter:text"; a message with no colon makes
                    // message[1] throw IndexOutOfRangeException.
                    string[] message = ex.Errors[0].Message.Split(':');
                    throw new RepositoryValidationException
                        (
                        mapper.MapDbParameterToBusinessEntityProperty(message[0])
                        , message[1]
                        , ex
                        );
                }
                #endregion
                #region Concurrency

                //State 2 marks a concurrency error.
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    // State 2 is read as a concurrency conflict; other states of error 50000 fall
                    // through to the general failure.
                    throw new ConcurrencyViolationException
                        (
                        ex.Message,
                        ex
                        );
                }
                #endregion


            }
            //Default to wrapping exception as a framework exception.
            throw new RepositoryFailureException(ex);
        }
    }
}
