/*
 * Returns the weighing data and detail rows for one job. It runs the job-ID selection factory and
 * builds each row with GetWeighingDataAndDetailFactory through the inherited Find. SQL errors are
 * converted by the same HandleSqlException logic as the alert repository, which always throws.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class WeighingDataAndDetailRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.WeighingDataAndDetail>
    {
        string databaseName;

        public WeighingDataAndDetailRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }		
		
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.WeighingDataAndDetail> GetWeighingDataAndDetailByJobID(long jobID)
        {
            ISelectionFactory<GetWeighingDataAndDetailByJobIDIdentity> selectionFactory = new GetWeighingDataAndDetailByJobIDSelectionFactory();

            try
            {
                GetWeighingDataAndDetailByJobIDIdentity identity = new GetWeighingDataAndDetailByJobIDIdentity(jobID);

                return Find(selectionFactory, new GetWeighingDataAndDetailFactory(), identity);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // Never reached, since HandleSqlException throws on every path; the compiler still
            // needs a return here.
            return new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.WeighingDataAndDetail>();
        }

        /// <summary>
        /// A validation message of the form jobID:text is mapped through the selection factory to
        /// JobID; names other than jobID and XML make the mapper throw ArgumentException.
        /// </summary>
        void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            string[] parameters = ex.Errors[0].Message.Split(':');

                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameters[0]), parameters[1], ex);
                        }

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}
