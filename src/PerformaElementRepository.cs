using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A repository containing PerformaElement entities.
    /// </summary>
    public sealed class PerformaElementRepository : Repository<PerformaElement>
    {
        #region Private Members
        private string databaseName;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates an instance of a PerformaElementRepository.
        /// </summary>
        /// <param name="databaseName">The name of the database to use for this repository.</param>
        public PerformaElementRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        #endregion
        #region Search Methods

        /// <summary>
        /// Invokes the factory to populate the search results into the business objects.
        /// </summary>
        /// <param name="performaID"></param>
        /// <param name="locationID"></param>
        /// <param name="elementID"></param>
        /// <param name="flags"></param>
        /// <param name="digestCode"></param>
        /// <param name="analysisCode"></param>
        /// <param name="elementName"></param>
        /// <param name="elementSymbol"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortBy"></param>
        /// <returns></returns>
        public List<PerformaElement> GetPerformaElementSearch(int? performaID, int? locationID, int? elementID, int? flags, string digestCode, string analysisCode, string elementName, string elementSymbol, int? currentPage, int? pageSize, string sortBy)
        {

            // The factory is created outside the try block so the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<GetPerformaElementSearchIdentity> factory = new GetPerformaElementSearchSelectionFactory();
            try
            {
                GetPerformaElementSearchIdentity identity = new GetPerformaElementSearchIdentity(performaID, locationID, elementID, flags, digestCode, analysisCode, elementName, elementSymbol, currentPage, pageSize, sortBy);
                return this.Find(factory, new GetPerformaElementSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            // This return can never be reached, because HandleSqlException throws on every path.
            return new List<PerformaElement>();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds a PerformaElement to the repository.
        /// </summary>
        /// <param name="performaElement">The PerformaElement entity to add.</param>
        public void Add(PerformaElement performaElement)
        {
            PerformaElementInsertFactory performaElementFactory = new PerformaElementInsertFactory();
            try
            {
                this.Add(performaElementFactory, performaElement);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, performaElementFactory);
            }
        }

        /// <summary>
        /// Removes a PerformaElement from the repository.
        /// </summary>
        /// <param name="performaElementID">The performaElementID to remove.</param>
        public void Remove(int performaElementID)
        {
            IDeleteFactory<int> performaElementFactory = new PerformaElementDeleteFactory();
            try
            {
                this.Remove(performaElementFactory, performaElementID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, performaElementFactory);
            }
        }


        /// <summary>
        /// Removes all the performaelements, for a given performaID
        /// </summary>
        /// <param name="jobID"></param>
        public void DeletePerformaElementsByPerformaID(long jobID)
        {
            IDeleteFactory<long> performaElementFactory = new PerformaElementDeleteByPerformaIDFactory();
            try
            {
                // The value passed in as jobID is sent to the procedure as its performaID
                // parameter.
                this.Remove(performaElementFactory, jobID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, performaElementFactory);
            }
        }

        /// <summary>
        ///  Updates a PerformaElement within the repository.
        /// </summary>
        /// <param name="performaElement"></param>
        public void Save(PerformaElement performaElement)
        {
            PerformaElementUpdateFactory performaElementFactory = new PerformaElementUpdateFactory();
            try
            {
                this.Save(performaElementFactory, performaElement);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, performaElementFactory);
            }
        }


        #endregion
        #region Rule Breach Exception handling
        /// <summary>
        /// Handles the Sql Exception generated in sps and Throws appropriate message IF rule breaches occur, else throws the RepositoryFailureException
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="mapper"></param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error 50000 with state 1 means a validation breach whose message has the form
            // "parameterName:text". For "digestCode:Required", the property is DigestCode and the
            // message is "Required". State 2 means a concurrency violation.
            switch (ex.Number)
            {
                case SQLServer.ErrorCodes.SqlUserRaisedError:
                    switch (ex.State)
                    {
                        case SQLServer.ErrorCodes.ValidationError:
                            string[] split = ex.Errors[0].Message.Split(new char[] { ':' });
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(split[0]), split[1], ex);
                        case SQLServer.ErrorCodes.ConcurrencyViolationError:
                            throw new ConcurrencyViolationException(ex.Message, ex);
                    }
                    // Any other state with error 50000 breaks out here and ends as
                    // RepositoryFailureException, the same as every other error number.
                    break;
            }
            throw new RepositoryFailureException(ex);


        }
        #endregion
    }
}
