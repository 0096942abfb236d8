using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Exposes database interaction methods for ProductionList objects.
    /// </summary>    
    public sealed class ProductionListRepository : Repository<ProductionList>
    {

        // Cache database name.
        string databaseName;
        /// <summary>
        /// Constructor to hold on to the database name.
        /// </summary>
        /// <param name="databaseName">Database configuration name.</param>
        public ProductionListRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// The <see cref="GetProductionList" /> method returns an empty production list.
        /// </summary>
        /// <param name="locationID">Location identifier.</param>
        /// <returns>List of ProductionList</returns>
        public List<ProductionList> GetProductionList(int locationID, short? divisionID = null)
        {
            // This overload never queries the database and always returns an empty list; the
            // factory it creates is not used.
            ISelectionFactory<GetProductionListIdentity> selectionFactory = new GetProductionListSelectionFactory();

            return new List<ProductionList>();
        }

        /// <summary>
        /// The <see cref="GetProductionList" /> method retrieves the production list
        /// using the GetProductionListSummary StoredProcedure.
        /// </summary>
        /// <param name="locationID">Location identifier.</param>
        /// <returns>List of ProductionList</returns>
        public List<ProductionList> GetProductionList(
            int locationID,
            short? divisionID = null,
            string jobName = null,
            string clientIDs = null,
            string productionIDs = null,
            string gradeIDs = null,
            string jobStatus = null,
            string labSection = null,
            bool isTargetDate = default(bool),
            DateTime? targetDateFrom = null,
            DateTime? targetDateTo = null,
            string clientSampleNo = null,
            DateTime? jobReceivedDateFrom = null,
            DateTime? jobReceivedDateTo = null,
            string sortBy = null,
			string jobTypeIds = null)
        {
            // The factory is created outside the try so it is still available to map parameter
            // names when a SqlException is caught.
            ISelectionFactory<GetProductionListIdentity> selectionFactory = new GetProductionListSelectionFactory();

            try
            {
                GetProductionListIdentity identity = new GetProductionListIdentity(
                    locationID,
                    divisionID,
                    jobName,
                    clientIDs,
                    productionIDs,
                    gradeIDs,
                    jobStatus,
                    labSection,
                    isTargetDate,
                    targetDateFrom,
                    targetDateTo,
                    clientSampleNo,
                    jobReceivedDateFrom,
                    jobReceivedDateTo,
                    sortBy,
					jobTypeIds);

                // This read runs through FindWithTransaction, unlike
                // GetManyProductionListByJobIDs, which uses Find.
                return FindWithTransaction<GetProductionListIdentity>(selectionFactory, new GetProductionListFactoryEx(), identity);

            }
            catch (System.Data.SqlClient.SqlException sqlExIdentity)
            {
                // HandleSqlException always throws, so the return below is reached only if that
                // ever changes; it keeps the compiler satisfied.
                HandleSqlException(sqlExIdentity, selectionFactory);
            }

            return new List<ProductionList>();
        }

        /// <summary>
        /// The <see cref="GetManyProductionListByJobIDs" /> method retrieves the production list
        /// for the given job IDs using the GetManyProductionListByJobIDs operation.
        /// </summary>
        public List<ProductionList> GetManyProductionListByJobIDs(string strXMLjobID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

            try
            {
                // strXMLjobID carries the job IDs as one XML string; the third argument names the
                // operation that decides the command text.
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(strXMLjobID, strFieldName, "GetManyProductionListByJobIDs", "");
                // This path hydrates with GetProductionListFactory, not the Ex variant, so it does
                // not read the optional trailing columns.
                return Find<GetManyByIDSSearchIdentity>(selectionFactory, new GetProductionListFactory(), identity);

            }
            catch (System.Data.SqlClient.SqlException sqlExIdentity)
            {
                HandleSqlException(sqlExIdentity, selectionFactory);
            }

            return new List<ProductionList>();
        }

        /// <summary>
        /// Translates a SqlException into the matching repository exception.
        /// </summary>
        /// <param name="ex">The SqlException raised by the database.</param>
        /// <param name="mapper">Maps database parameters to business entity properties.</param>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Number 50000 is raised for RAISERROR calls without a message ID, so only errors the
            // procedures raise themselves are mapped; every other SQL error becomes a
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // State 1 expects the first error message in the form "parameter:message".
                        // A message without a colon leaves only one part and indexing the second
                        // throws IndexOutOfRangeException; further colons truncate the message at
                        // the second part.
                        string[] messageParts = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 signals a concurrency conflict; any other state with number
                        // 50000 falls through to the failure exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }


}
