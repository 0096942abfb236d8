/*
 * Exposes reads, insert, update and delete of SchemeElementToLocation records by pairing each
 * operation with a command-building factory and handing both to the Repository base class. Every
 * public method wraps its base call the same way: a SqlException is passed, with the factory as
 * name mapper, to HandleSqlException, which throws on every path. That method turns user-raised
 * SQL Server errors into validation or concurrency exceptions and all other SQL errors into
 * RepositoryFailureException, so a SqlException never leaves these methods unwrapped.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository to retrieve instances of type SchemeElementToLocation from Database.
    /// </summary>
    public sealed class SchemeElementToLocationRepository : Repository<SchemeElementToLocation>
    {
        #region Constructors

        /// <summary>
        /// Constructs a repository in the database specified.
        /// </summary>
        /// <param name="databaseName">Database name.</param>
        public SchemeElementToLocationRepository(string databaseName)
                                                    : base(databaseName)
        {
        }

        #endregion


        #region Public methods

        /// <summary>
        /// The selection takes no filter, so an empty NullableIdentity stands in as the domain
        /// object passed to Find along with the row-to-entity factory.
        /// </summary>
        public List<SchemeElementToLocation> GetAllFromSchemeElementToLocation()
        {
            ISelectionFactory<NullableIdentity> schemeElementToLocationSelectionFactory = new GetAllFromSchemeElementToLocationSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(schemeElementToLocationSelectionFactory, new GetAllFromSchemeElementToLocationFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, schemeElementToLocationSelectionFactory);
            }

            // HandleSqlException throws on every path, so this return is never reached; the
            // compiler cannot see that and requires each path to return a value.
            return new List<SchemeElementToLocation>();
        }

        public SchemeElementToLocation GetSchemeElementToLocationBySchemeElementID(int SchemeElementIDField)
        {
            ISelectionFactory<int> schemeElementToLocationSelectionFactory = new GetSchemeElementToLocationBySchemeElementIDSelectionFactory();

            try
            {
                // The ID goes to the selection factory as its domain object, and FindOne pairs it
                // with the matching row factory.
                return FindOne(schemeElementToLocationSelectionFactory, new GetSchemeElementToLocationBySchemeElementIDFactory(), SchemeElementIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, schemeElementToLocationSelectionFactory);
            }

            return new SchemeElementToLocation();
        }

        /// <summary>
        /// Every filter argument is optional: nullable values and strings are copied into one
        /// search identity together with currentPage, pageSize and sortBy, and this method applies
        /// none of them itself.
        /// </summary>
        public List<SchemeElementToLocation> GetSchemeElementToLocationSearch(int? schemeElementID, int? schemeID, int? locationID, int? elementID, string digestCode, string analysisCode, string elementSymbol, int? unitID, int? equationID, string elementName, bool? reported, string detectionLimit, string resultIncrement, int? significantFigure, bool? printWorkSheet, string weightColumn, bool? allowNegatives, int? reportOrder, int? flags, bool? active, string minDL, string maxDL, string reportedName, decimal? catchWeight, string rEquation, string triggerType, string targetElement, string triggerEquation, decimal? minCatchWeight, decimal? maxCatchWeight, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSchemeElementToLocationSearchIdentity> schemeElementToLocationSelectionFactory = new GetSchemeElementToLocationSearchSelectionFactory();

            try
            {
                // The argument order must match the identity constructor's parameter order
                // exactly; neighbours share types (for example the strings digestCode,
                // analysisCode, elementSymbol), so a swap would still compile and send values
                // under the wrong names.
                GetSchemeElementToLocationSearchIdentity getSchemeElementToLocationSearchIdentity = new GetSchemeElementToLocationSearchIdentity(schemeElementID, schemeID, locationID, elementID, digestCode, analysisCode, elementSymbol, unitID, equationID, elementName, reported, detectionLimit, resultIncrement, significantFigure, printWorkSheet, weightColumn, allowNegatives, reportOrder, flags, active, minDL, maxDL, reportedName, catchWeight, rEquation, triggerType, targetElement, triggerEquation, minCatchWeight, maxCatchWeight, currentPage, pageSize, sortBy);
                return Find(schemeElementToLocationSelectionFactory, new GetSchemeElementToLocationSearchFactory(), getSchemeElementToLocationSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, schemeElementToLocationSelectionFactory);
            }

            return new List<SchemeElementToLocation>();
        }

        /// <summary>
        /// Adds an instance of type SchemeElementToLocation in database.
        /// </summary>
        public void Add(SchemeElementToLocation schemeElementToLocation)
        {
            // The concrete insert factory also serves as the name mapper, so a validation message
            // naming minDL comes back as property MinDL.
            SchemeElementToLocationInsertFactory schemeElementToLocationInsertFactory = new SchemeElementToLocationInsertFactory();

            try
            {
                Add(schemeElementToLocationInsertFactory, schemeElementToLocation);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, schemeElementToLocationInsertFactory);
            }
        }

        /// <summary>
        /// Removes an instance of type SchemeElementToLocation in database.
        /// </summary>
        public void Remove(int SchemeElementID)
        {
            // Delete takes only the ID; the delete factory also maps parameter names for any error
            // the procedure raises.
            IDeleteFactory<int> schemeElementToLocationDeleteFactory = new SchemeElementToLocationDeleteFactory();
            
            try
            {
                Remove(schemeElementToLocationDeleteFactory, SchemeElementID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, schemeElementToLocationDeleteFactory);
            }
        }

        /// <summary>
        /// Update an instance of type SchemeElementToLocation in database.
        /// </summary>
        public void Save(SchemeElementToLocation schemeElementToLocation)
        {
            // The update factory sends every property of the entity; see it for which values may
            // go without a value.
            SchemeElementToLocationUpdateFactory schemeElementToLocationUpdateFactory = new SchemeElementToLocationUpdateFactory();

            try
            {
                Save(schemeElementToLocationUpdateFactory, schemeElementToLocation);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, schemeElementToLocationUpdateFactory);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Handles an instance of type SqlException for the purpose of maintaining exception and transactional semantics.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the procedure itself get the State-based handling; any other
            // SQL error number goes straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        char[] colonSeparator = { ':' };
                        // The first error's message must read name:text, e.g. "minDL:Value
                        // required" gives name minDL and text "Value required"; for "a:b:c" only
                        // "b" is kept as the text.
                        string[] messages = ex.Errors[0].Message.Split(colonSeparator);
                        string propertyName = messages[0];
                        string propertyErrorMessage = messages[1];
                        // The mapper runs before the exception is built, so a name it does not
                        // know makes ArgumentException escape from here instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(propertyName), propertyErrorMessage, ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency error keeps the SQL message unchanged and wraps the
                        // original exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            
            // Reached for non-user errors and for user errors with any State other than the two
            // handled above, so this method never returns normally.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
