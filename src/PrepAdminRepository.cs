using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Bravenor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository class to handle all the database calls related to the PrepAdmin table.
    /// </summary>
    public sealed class PrepAdminRepository : Repository<PrepAdmin>
    {
        #region public methods
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="databaseName">database name in the configuration</param>
        public PrepAdminRepository(String databaseName)
            : base(databaseName)
        {
            // The field is written here and never read.
            this.databaseName = databaseName;
        }
        /// <summary>
        /// Add method to insert a row in the database using PrepAdminInsertFactory.
        /// </summary>
        /// <param name="PrepAdmin">This parameter is mandatory</param>
        public void Add(PrepAdmin PrepAdmin)
        {
            PrepAdminInsertFactory factory = new PrepAdminInsertFactory();

            try
            {
                // Once this returns without error, PrepAdmin.PrepAdminID holds the new ID set by
                // PrepAdminInsertFactory.SetNewID.
                this.Add(factory, PrepAdmin);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        ///	Remove method to delete a row from the database using PrepAdminDeleteFactory
        /// </summary>
        /// <param name="PrepAdminID">This parameter is mandatory</param>
        public void Remove(Int32 PrepAdminID)
        {
            // Declared as the interface so it can be passed straight to the base Remove overload
            // and to HandleSqlException.
            IDeleteFactory<Int32> factory = new PrepAdminDeleteFactory();

            try
            {
                this.Remove(factory, PrepAdminID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Save method to update record in the PrepAdmin table using PrepAdminUpdateFactory.
        /// </summary>
        /// <param name="PrepAdmin">This parameter is mandatory</param>
        public void Save(PrepAdmin PrepAdmin)
        {
            // PrepAdminUpdateFactory must also implement IDbToBusinessEntityNameMapper, because
            // the catch passes it to HandleSqlException.
            PrepAdminUpdateFactory factory = new PrepAdminUpdateFactory();

            try
            {
                this.Save(factory, PrepAdmin);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

        }


        /// <summary>
        /// Select records from PrepAdmin database table.
        /// </summary>
        /// <param name="locationID">Location ID to filter by</param>
        /// <param name="PrepAdminKey">Prep key to search for</param>
        /// <returns>List of PrepAdmin.</returns>
        public List<PrepAdmin> GetPrepAdminSearch(Int32? locationID, String PrepAdminKey, Int32? currentPage, Int32? pageSize, String sortBy, String multipleLocationIds)
        {
            ISelectionFactory<GetPrepAdminSearchIdentity> factory = new GetPrepAdminSearchSelectionFactory();
            try
            {
                // Paging and sorting are passed through to the procedure without checks.
                // multipleLocationIds is a single string whose format is up to the procedure.
                GetPrepAdminSearchIdentity PrepAdminNameIdentity = new GetPrepAdminSearchIdentity(locationID, PrepAdminKey, currentPage, pageSize, sortBy, multipleLocationIds);
                return Find(factory, new GetPrepAdminSearchFactory(), PrepAdminNameIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            // Reached only by C#'s rule that every path must return; HandleSqlException always
            // throws.
            return new List<PrepAdmin>();
        }

        #endregion
        #region private methods

        /// <summary>
        /// Handles the Sql Exception by mapping the Db parameter names to the business entity parameter names
        /// </summary>
        /// <param name="ex">SqlException object</param>
        /// <param name="mapper">Map the Db parameter name to the business entity parameter name</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Follows the same rules as JobSamplePreparationRepository: error 50000 with state 1
            // expects "parameter:text", state 2 means a concurrency conflict, and everything else
            // is a failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // A message with no colon makes bits[1] throw IndexOutOfRangeException.
                    String[] bits = ex.Errors[0].Message.Split(new Char[] { ':' });

                    // The mapper only knows a few names, so an unmapped parameter throws
                    // ArgumentException in place of the validation exception.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(bits[0]), bits[1], ex);
                }
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }

        #endregion
        /// <summary>
        /// This holds the name of the database
        /// </summary>
        private String databaseName;
    }
}
