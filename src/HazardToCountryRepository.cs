using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents the entry point for operations related to HazardToCountry persistence. </summary>
    public sealed class HazardToCountryRepository : Repository<HazardToCountry> {
        public HazardToCountryRepository(string databaseName) : base(databaseName) { }

        /// <summary>
        /// Every public method here lets HandleSqlException rethrow, so the fallback return after
        /// the catch is reached only if that method returns normally.
        /// </summary>
        public List<HazardToCountry> GetAllFromHazardToCountry() {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromHazardToCountrySelectionFactory();
            try {
                NullableIdentity nothing = new NullableIdentity();
                return Find(factory, new GetAllFromHazardToCountryFactory(), nothing);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, factory);
            }

            return new List<HazardToCountry>();
        }
        /// <summary> Gets an HazardToCountry from the database that has the given HazardToCountryID.  </summary>
        /// <param name="HazardToCountryIDField"> HazardToCountryIDField. </param>
        /// <returns> An HazardToCountry business entity. </returns>
        public HazardToCountry GetHazardToCountryByHazardToCountryID(int HazardToCountryIDField) {
            ISelectionFactory<int> factory = new GetHazardToCountryByHazardToCountryIDSelectionFactory();
            try {
                return FindOne(factory, new GetHazardToCountryByHazardToCountryIDFactory(), HazardToCountryIDField);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, factory);
            }

            // An empty entity is returned, not null, and only when HandleSqlException returns
            // without throwing.
            return new HazardToCountry();
        }
        
        /// <summary> Finds a list of HazardToCountry objects that match the query. </summary>
        /// <returns> The list of HazardToCountry objects. </returns>
        public List<HazardToCountry> GetHazardToCountrySearch(int? hazardID, string country, int? currentPage, int? pageSize, string sortBy) {
            ISelectionFactory<GetHazardToCountrySearchIdentity> factory = new GetHazardToCountrySearchSelectionFactory();
            try {
                GetHazardToCountrySearchIdentity getHazardToCountrySearchIdentity = new GetHazardToCountrySearchIdentity(hazardID, country, currentPage, pageSize, sortBy);
                return Find(factory, new GetHazardToCountrySearchFactory(), getHazardToCountrySearchIdentity);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, factory);
            }

            return new List<HazardToCountry>();
        }

        public void Add(HazardToCountry hazardToCountry) {
            HazardToCountryInsertFactory insertFactory = new HazardToCountryInsertFactory();
            try {
                Add(insertFactory, hazardToCountry);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary> Deletes an HazardToCountry with the given HazardToCountryID from the database.  </summary>
        /// <param name="HazardToCountryID"> HazardToCountryID. </param>
        public void Remove(int HazardToCountryID) {
            IDeleteFactory<int> deleteFactory = new HazardToCountryDeleteFactory();
            try {
                Remove(deleteFactory, HazardToCountryID);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, deleteFactory);
            }
        }
        
        /// <summary> Creates or updates an HazardToCountry in the database, depending on whether it is already persistent or not.  </summary>
        /// <param name="hazardToCountry"> An HazardToCountry. </param>
        public void Save(HazardToCountry hazardToCountry) {
            HazardToCountryUpdateFactory updateFactory = new HazardToCountryUpdateFactory();
            try {
                Save(updateFactory, hazardToCountry);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, updateFactory);
            }
        }
        
        /// <summary> Stored Procedure to recieve HazardToCountry from the XML </summary>
        /// <param name="itemXML"> XML </param>
        /// <returns> The list of modified or newly saved records. </returns>
        public List<HazardToCountry> ProcessManyHazardToCountryXML(string itemXML) {
            ISelectionFactory<string> factory = new ProcessManyHazardToCountryXMLSelectionFactory();
            try {
                return Find(factory, new ProcessManyHazardToCountryXMLFactory(), itemXML);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, factory);
            }

            return new List<HazardToCountry>();
        }
        
        /// <summary>
        /// Error number 50000 is the number a user-raised error gets in SQL Server. State 1 means a
        /// validation message of the form "parameter:message", and state 2 means a concurrency
        /// conflict. Every other error, and every other state, becomes a
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper) {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) {
                switch (ex.State) {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error is read. A message without a colon leaves items
                        // with one element, so items[1] throws IndexOutOfRangeException. Any text
                        // after a second colon is dropped.
                        string[] items = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(items[0]), items[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default: 
                        break;
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
