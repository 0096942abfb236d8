using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A set of methods that retrieve data from the Database to create/remove Oven. 
    /// </summary>
    public sealed class OvenRepository : Repository<Oven>
    {
        /// <summary>
        /// The name is only kept here. Connection handling is done by the Repository base class.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// This is the constructor.
        /// </summary>
        /// <param name="databaseName"></param>
        public OvenRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// This method fetches all the Oven records.
        /// </summary>
        /// <return></return>
        public List<Oven> GetAllFromOven()
        {
            // The factory is created outside the try block, so HandleSqlException can use it to
            // map error parameter names.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromOvenSelectionFactory();

            try
            {
                NullableIdentity domainObject = new NullableIdentity();
                return this.Find<NullableIdentity>(
                           factory,
                           new GetAllFromOvenFactory(),
                           domainObject);
            }
            catch (SqlException sqlEx)
            {
                // HandleSqlException always throws, so the return below is reached only when it
                // does not throw.
                HandleSqlException(sqlEx, factory);
            }
            // This return only satisfies the compiler. HandleSqlException always throws before it
            // is reached.
            return new List<Oven>();
        }

        /// <summary>
        /// This method fetches the Oven by its ovenID.
        /// </summary>
        /// <param name="ovenIDField"></param>
        public Oven GetOvenByOvenID(int ovenIDField)
        {
            ISelectionFactory<int> factory = new GetOvenByOvenIDSelectionFactory();

            try
            {
                return this.FindOne<int>(
                           factory,
                           new GetOvenByOvenIDFactory(),
                           ovenIDField);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
            // This is also only for the compiler. A failed lookup ends in an exception, never in
            // an empty Oven.
            return new Oven();
        }

        /// <summary>
        /// This method enables a user to add new Oven.
        /// </summary>
        /// <param name="oven"></param>
        public void Add(Oven oven)
        {
            OvenInsertFactory factory = new OvenInsertFactory();

            try
            {
                // This calls the base Add overload with the factory. After a successful insert the
                // new key is written to oven.OvenID through SetNewID.
                this.Add(factory, oven);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
        }

        /// <summary>
        /// This method enables a user to remove Oven.
        /// </summary>
        /// <param name="ovenID"></param>
        public void Remove(int ovenID)
        {
            IDeleteFactory<int> factory = new OvenDeleteFactory();

            try
            {
                this.Remove(factory, ovenID);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }
        }

        /// <summary>
        /// This method save the selected Oven.
        /// </summary>
        /// <param name="oven"></param>
        public void Save(Oven oven)
        {
            var factory = new OvenUpdateFactory();

            try
            {
                this.Save(factory, oven);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, factory);
            }
        }

        /// <summary>
        /// This method can get the Oven based on search criteria.
        /// </summary>
        /// <param name="active"></param>
        /// <param name="locationID"></param>
        /// <param name="ovenName"></param>
        /// <param name="ovenDescription"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortBy"></param>
        /// <return></return>

        public List<Oven> GetOvenSearch(bool? active, int? locationID, string ovenName, string ovenDescription, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetOvenSearchIdentity> factory = new GetOvenSearchSelectionFactory();

            try
            {
                // The identity is built inside the try block, and the repository itself checks
                // none of the criteria.
                GetOvenSearchIdentity domainObject = new GetOvenSearchIdentity(active,locationID,ovenName,ovenDescription,currentPage,pageSize,sortBy);

                return this.Find<GetOvenSearchIdentity>(
                           factory,
                           new GetOvenSearchFactory(),
                           domainObject);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx,factory);
            }

            return new List<Oven>();
        }

        /// <summary>
        /// This is common method for all the exceptions.
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="mapper"></param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is the number SQL Server gives to a RAISERROR call with a message
            // string, so only errors raised by the procedure itself are inspected.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // State 1 means a validation error. Its message must have the form
                    // "parameter:message", for example "ovenName:Name required". With no colon,
                    // param[1] throws IndexOutOfRangeException.
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first colon counts as a separator, so any text after a second
                        // colon is lost from param[1].
                        string[] param = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(param[0]), param[1], ex);
                    // State 2 means the row changed or disappeared since it was read.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        break;
                }
            }
            // Any other number or state is wrapped as a general failure, and the original
            // exception is kept as its cause.
            throw new RepositoryFailureException(ex);
        }
    }
}
