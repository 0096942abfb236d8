using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A repository containing Performa entities.
    /// </summary>
    public sealed class PerformaRepository : Repository<Performa>
    {
        #region Private Members
        private string databaseName;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates an instance of a PerformaRepository.
        /// </summary>
        /// <param name="databaseName">The name of the database to use for this repository.</param>
        public PerformaRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion
        /// <summary>
        ///Invokes the factory to load the results into performa business objects 
        /// </summary>
        /// <param name="active"></param>
        /// <param name="performaID"></param>
        /// <param name="locationID"></param>
        /// <param name="performaName"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortBy"></param>
        /// <returns></returns>
        public List<Performa> GetPerformaSearch(bool? active, int? performaID, int? locationID, string performaName, int? currentPage, int? pageSize, string sortBy)
        {
            // The factory is created outside the try block so the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<GetPerformaSearchIdentity> factory = new GetPerformaSearchSelectionFactory();
            try
            {
                GetPerformaSearchIdentity identity = new GetPerformaSearchIdentity(active, performaID, performaName, locationID, currentPage, pageSize, sortBy);
                // The identity constructor takes performaName before locationID, which is not the
                // order of this method's parameters.
                return this.Find(factory, new GetPerformaSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            // This return can never be reached, because HandleSqlException throws on every path.
            return new List<Performa>();
        }
        #region Public Methods
        /// <summary>
        /// Adds a Performa to the repository.
        /// </summary>
        /// <param name="performa">The Performa entity to add.</param>
        public void Add(Performa performa)
        {
            PerformaInsertFactory performaFactory = new PerformaInsertFactory();
            try
            {
                this.Add(performaFactory, performa);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, performaFactory);
            }
        }

        /// <summary>
        /// Removes a Performa from the repository.
        /// </summary>
        /// <param name="performaID">The performaID to remove.</param>
        public void Remove(int performaID)
        {
            IDeleteFactory<int> performaFactory = new PerformaDeleteFactory();
            try
            {
                this.Remove(performaFactory, performaID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, performaFactory);
            }
        }


        /// <summary>
        ///  Updates a Performa within the repository.
        /// </summary>
        /// <param name="performa"></param>
        public void Save(Performa performa)
        {
            PerformaUpdateFactory performaFactory = new PerformaUpdateFactory();
            try
            {
                this.Save(performaFactory, performa);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, performaFactory);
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
            // 50000 is the error number SQL Server gives to a RAISERROR call that passes a message
            // string, so only errors raised by the stored procedures themselves are translated
            // here.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // State 1 means a validation breach whose message has the form
                    // "parameterName:text". For "performaName:Name already used", split[0] is
                    // "performaName" and split[1] is "Name already used". A message with no colon
                    // makes split[1] throw an IndexOutOfRangeException.
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] split = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(split[0]), split[1], ex);
                    // State 2 is a concurrency violation. Any other state, and any other error
                    // number, falls through to RepositoryFailureException.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
        #endregion

        /// <summary>
        /// Gets the performa details along with its attributes
        /// </summary>
        /// <param name="locationIDField"></param>
        /// <returns></returns>
        public List<Performa> GetPerformaByLocationID(int locationIDField)
        {
            ISelectionFactory<int> factory = new GetPerformaByLocationIDSelectionFactory();
            try
            {
                return this.Find(factory, new GetPerformaByLocationIDFactory(), locationIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<Performa>();
        }

        /// <summary>
        /// To get the performas based on location and scheme
        /// </summary>
        /// <param name="locationIDField"></param>
        /// <param name="schemeIDField"></param>
        /// <returns></returns>
        public List<Performa> GetPerformaByLocationIDAndSchemeID(int? locationIDField, int? schemeIDField)
        {
            ISelectionFactory<GetPerformaByLocationIDAndSchemeIDIdentity> factory = new GetPerformaByLocationIDAndSchemeIDSelectionFactory();
            try
            {
                GetPerformaByLocationIDAndSchemeIDIdentity identity = new GetPerformaByLocationIDAndSchemeIDIdentity(locationIDField, schemeIDField);
                return this.Find(factory, new GetPerformaByLocationIDAndSchemeIDFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<Performa>();
        }

        /// <summary>
        /// To get the performa with the given performaID
        /// </summary>
        /// <param name="performaIDField"></param>
        /// <returns></returns>
        public Performa GetPerformaByPerformaID(int performaIDField)
        {
            ISelectionFactory<int> factory = new GetPerformaByPerformaIDSelectionFactory();
            try
            {
                // The lookup by ID reuses the result factory from the location and scheme search,
                // so both must read the same columns.
                return this.FindOne(factory, new GetPerformaByLocationIDAndSchemeIDFactory(), performaIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            // This return can never be reached, because HandleSqlException throws on every path.
            return new Performa();
        }
    }
}
