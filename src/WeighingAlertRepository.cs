/*
 * Provides read, search, insert, delete and update operations for WeighingAlert rows. Each
 * operation pairs an inherited Repository method with the factory that builds its command and, for
 * reads, the factory that turns rows into entities. Each public method catches only SqlException
 * and hands it, together with its factory, to HandleSqlException, which always throws a repository
 * exception. The factory doubles as the mapper from stored-procedure parameter names to property
 * names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class WeighingAlertRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert>
    {
        string databaseName;

        public WeighingAlertRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert> GetAllFromWeighingAlert()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromWeighingAlertSelectionFactory();

            try
            {
                NullableIdentity identity = new NullableIdentity();

                // A fresh NullableIdentity is passed because Find takes an identity argument even
                // when there is nothing to select by.
                return Find(selectionFactory, new GetAllFromWeighingAlertFactory(), identity);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // HandleSqlException throws on every path, so this return is never reached. It exists
            // because the compiler cannot see that the call does not return.
            return new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert>();
        }

        public BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert GetWeighingAlertByWeighingAlertID(long weighingAlertID)
        {
            ISelectionFactory<long> selectionFactory = new GetWeighingAlertByWeighingAlertIDSelectionFactory();

            try
            {
                // FindOne takes the raw ID as its identity, so no wrapper type is needed for this
                // single-key lookup.
                return FindOne(selectionFactory, new GetWeighingAlertByWeighingAlertIDFactory(), weighingAlertID);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert();
        }

        public void Add(BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert weighingAlert)
        {
            BraveNor.LIMS.DAL.DataAccess.WeighingAlertInsertFactory factory = new WeighingAlertInsertFactory();

            try
            {
                // The two-argument call binds to the inherited Add(factory, entity), not to this
                // method, so there is no recursion; Remove and Save below follow the same pattern.
                Add(factory, weighingAlert);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }


        public void Remove(long weighingAlertID)
        {
            IDeleteFactory<long> factory = new WeighingAlertDeleteFactory();

            try
            {
                Remove(factory, weighingAlertID);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }


        public void Save(BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert weighingAlert)
        {
            WeighingAlertUpdateFactory factory = new WeighingAlertUpdateFactory();

            try
            {
                Save(factory, weighingAlert);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert> GetWeighingAlertSearch(
                                                System.Int64? jobID, 
												System.Int32? locationID, 
												System.Int64? weighingDataID, 
												System.Int64? sampleID, 
												System.Int32? flags, 
												System.Int32? flagsOperator, 
												System.String elementSymbol, 
												System.String type, 
												System.Int32? currentPage, 
												System.Int32? pageSize, 
												System.String sortBy)
        {
            ISelectionFactory<GetWeighingAlertSearchIdentity> selectionFactory = new GetWeighingAlertSearchSelectionFactory();

            try
            {
                GetWeighingAlertSearchIdentity identity = new GetWeighingAlertSearchIdentity(
                                                          jobID, 
														  locationID, 
														  weighingDataID, 
														  sampleID, 
														  flags, 
														  flagsOperator, 
														  elementSymbol, 
														  type, 
														  currentPage, 
														  pageSize, 
														  sortBy);

                return Find(selectionFactory, new GetWeighingAlertSearchFactory(), identity);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert>();
        }
		
		/// <summary>
		/// Only errors whose Number equals SqlUserRaisedError are inspected by State. Every other
		/// SqlException becomes a RepositoryFailureException.
		/// </summary>
		void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // The first error message is split on colons. With the message
                            // elementSymbol:is required and the update factory as mapper, this
                            // throws a validation exception for ElementSymbol with text "is
                            // required". Text after a second colon is dropped. A message with no
                            // colon makes parameters[1] throw IndexOutOfRangeException, and a name
                            // the mapper does not know makes it throw ArgumentException.
                            string[] parameters = ex.Errors[0].Message.Split(':');

                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameters[0]), parameters[1], ex);
                        }

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                }
            }

            // Reached for other error numbers, and for user-raised errors whose State matches
            // neither case.
            throw new RepositoryFailureException(ex);
        }
    }
}
