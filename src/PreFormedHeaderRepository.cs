/*
 * Exposes PreFormedHeader reads, insert, delete and update as thin wrappers around the base
 * Repository methods. Each wrapper pairs a selection or command factory with, for reads, a domain
 * factory that builds entities from rows. Every wrapper creates its factory before the try, so the
 * same instance can be handed to HandleSqlException, which uses it to map a stored-procedure
 * parameter name back to a property name. HandleSqlException throws on every path, so any
 * SqlException leaves these methods as a validation, concurrency or general repository exception.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Runtime.Versioning;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines PreformedHeader repository members.
    /// </summary>
    public sealed class PreFormedHeaderRepository : Repository<PreFormedHeader>
    {
        /// <summary>
        /// Holds a copy of the name also given to the base constructor.
        /// </summary>
        private string databaseName;
        
        /// <summary>
        /// Initializes a new instance of PreFormedHeaderRepository.
        /// </summary>
        /// <param name="databaseName"></param> 
        public PreFormedHeaderRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        #region ### FINDERS ###

        /// <summary>
        /// ''' Method definition for GetAllFromPreFormedHeader Compiled Stored Procedure '''
        /// </summary>
        public List<PreFormedHeader> GetAllFromPreFormedHeader()
        {
            // Declared outside the try so the catch block can pass the same instance to
            // HandleSqlException as the name mapper.
            var selectionFactory = new GetAllFromPreFormedHeaderSelectionFactory();
            try
            {
                // No filter values are set on the identity handed to Find.
                var nullableIdentity = new NullableIdentity { };
                return Find(selectionFactory, new GetAllFromPreFormedHeaderFactory(), nullableIdentity);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            // Reached only if control left the catch, which cannot happen because
            // HandleSqlException always throws. The compiler still needs a return on this path.
            return new List<PreFormedHeader>();
        }

        /// <summary>
        /// ''' Method definition for GetPreFormedHeaderByPreFormedHeaderID Compiled Stored Procedure '''
        /// </summary>
        /// <param name="preFormedHeaderIDField"></param>
        public PreFormedHeader GetPreFormedHeaderByPreFormedHeaderID(int preFormedHeaderIDField)
        {
            var selectionFactory = new GetPreFormedHeaderByPreFormedHeaderIDSelectionFactory();
            try
            {
                // FindOne gets the bare int as its identity.
                return FindOne(selectionFactory, new GetPreFormedHeaderByPreFormedHeaderIDFactory(), preFormedHeaderIDField);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            // Like the list fallbacks, this new instance is never returned after a SqlException,
            // since HandleSqlException throws first.
            return new PreFormedHeader();
        }

        /// <summary>
        /// ''' Method definition for GetManyPreFormedHeaderByPreFormedHeaderIDs Compiled Stored Procedure '''
        /// </summary>
        public List<PreFormedHeader> GetManyPreFormedHeaderByPreFormedHeaderIDs(string preFormedHeaderIDFields, DbTransaction dbTransaction = null)
        {
            // Declared through its ISelectionFactory<string> interface. The whole set of IDs
            // travels as one string.
            ISelectionFactory<string> selectionFactory = new GetManyPreFormedHeaderByPreFormedHeaderIDsSelectionFactory();
            try
            {
                // Rows are built with the same domain factory as the single-ID lookup. The
                // optional transaction, null by default, is passed to Find unchanged.
                return Find(selectionFactory, new GetPreFormedHeaderByPreFormedHeaderIDFactory(), preFormedHeaderIDFields, dbTransaction);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<PreFormedHeader>();
        }

        /// <summary>
        /// ''' Method definition for GetPreFormedHeaderSearch Compiled Stored Procedure '''
        /// </summary>
        public List<PreFormedHeader> GetPreFormedHeaderSearch(bool? active, int? clientID, string clientName, int? clientZigNo, string schemeName, int? locationID, string preFormedHeaderName, int? schemeID, int? standardID, string digestCode, int? flags, int? flagsOperator, int? currentPage, int? pageSize, string sortBy, int? workTypeID, int? coalTypeID, int? siteID, short? divisionID, int? productID, int? gradeID, int? contractID, string type, string multipleLocationIDs, string methodName, string multipleTypes, int? assetID, int? fleetID,string preFormedHeaderDesc)
        {
            var selectionFactory = new GetPreFormedHeaderSearchSelectionFactory();
            try
            {
                // The arguments are positional and most are int? or string. Their order must match
                // the identity constructor exactly, because swapping two of the same type still
                // compiles but puts values in the wrong slots.
                var nullableIdentity = new GetPreFormedHeaderSearchIdentity(active, clientID, clientName, clientZigNo, schemeName, locationID, preFormedHeaderName, schemeID, standardID, digestCode, flags, flagsOperator, currentPage, pageSize, sortBy, workTypeID, coalTypeID, siteID, divisionID, productID, gradeID, contractID, type, multipleLocationIDs, methodName, multipleTypes, assetID, fleetID,preFormedHeaderDesc);
                return Find(selectionFactory, new GetPreFormedHeaderSearchFactory(), nullableIdentity);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<PreFormedHeader>();
        }

        /// <summary>
        /// ''' Method definition for GetMatchingPreformedHeader Compiled Stored Procedure '''
        /// </summary>
        public List<PreFormedHeader> GetMatchingPreformedHeader(bool? active, int? locationID, int? worktypeID, int? clientID, int? siteID, int? coaltypeID)
        {
            var selectionFactory = new GetGetMatchingPreFormedHeaderSearchSelectionFactory();
            try
            {
                // Each of the six filters is handed on as given, null included.
                var nullableIdentity = new GetGetMatchingPreFormedHeaderIdentity(active, locationID, worktypeID, clientID, siteID, coaltypeID);
                return Find(selectionFactory, new GetGetMatchingPreFormedHeaderSearchFactory(), nullableIdentity);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<PreFormedHeader>();
        }

        /// <summary>
        /// ''' Method definition for 'FMTSchemeProgram_MatchingPreformedHeaderForVerifuel' Compiled Stored Procedure '''
        /// </summary>
        public List<PreFormedHeader> GetMatchingPreformedHeaderForVerifuel(int? worktypeID, int? contractID, int? productID, int? gradeID, int? clientID, short? divisionID, bool? active, bool fetchAll, int? locationID, int? assetID, int? fleetID)
        {
            var selectionFactory = new GetGetMatchingPreFormedHeaderForVerifuelSearchSelectionFactory();
            try
            {
                // Takes the same argument list as the MMT variant below, including the
                // non-nullable fetchAll. Only the selection, identity and domain factory types
                // differ.
                var nullableIdentity = new GetGetMatchingPreFormedHeaderForVerifuelIdentity(worktypeID, contractID, productID, gradeID, clientID, divisionID, active, fetchAll, locationID, assetID, fleetID);
                return Find(selectionFactory, new GetGetMatchingPreFormedHeaderForVerifuelSearchFactory(), nullableIdentity);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<PreFormedHeader>();
        }

        /// <summary>
        /// ''' Method definition for 'FMTSchemeProgram_MatchingPreformedHeaderForMMT' Compiled Stored Procedure '''
        /// </summary>
        public List<PreFormedHeader> GetMatchingPreformedHeaderForMMT(int? worktypeID, int? contractID, int? productID, int? gradeID, int? clientID, short? divisionID, bool? active, bool fetchAll, int? locationID, int? assetID, int? fleetID)
        {
            var selectionFactory = new GetGetMatchingPreFormedHeaderForMMTSearchSelectionFactory();
            try
            {
                // Mirrors GetMatchingPreformedHeaderForVerifuel but uses the MMT identity and
                // factories.
                var nullableIdentity = new GetGetMatchingPreFormedHeaderForMMTIdentity(worktypeID, contractID, productID, gradeID, clientID, divisionID, active, fetchAll, locationID, assetID, fleetID);
                return Find(selectionFactory, new GetGetMatchingPreFormedHeaderForMMTSearchFactory(), nullableIdentity);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<PreFormedHeader>();
        }
        #endregion
        #region ### INSERTERS ###
        /// <summary>
        /// ''' Method definition for 'InsertPreFormedHeader' Compiled Stored Procedure '''
        /// </summary>
        public void Add(PreFormedHeader preFormedHeader)
        {
            // The insert factory also serves as the name mapper if the stored procedure reports a
            // validation error.
            var insertFactory = new PreFormedHeaderInsertFactory();
            try
            {
                // Resolves to the base class Add overload that takes a factory and the entity, not
                // to this method.
                Add(insertFactory, preFormedHeader);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, insertFactory);
            }
        }
        #endregion
        #region ### REMOVERS ###
        /// <summary>
        /// ''' Method definition for 'DeletePreFormedHeader' Compiled Stored Procedure '''
        /// </summary>
        /// <param name="preFormedHeaderID"></param>
        public void Remove(int preFormedHeaderID)
        {
            // Typed as IDeleteFactory<int>, matching the int key passed to the base Remove.
            IDeleteFactory<int> removeFactory = new PreFormedHeaderDeleteFactory();
            try
            {
                // Nothing is returned here. A failing delete surfaces only as the exception thrown
                // by HandleSqlException.
                Remove(removeFactory, preFormedHeaderID);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, removeFactory);
            }
        }
        #endregion
        #region ### UPDATERS ###
        /// <summary>
        /// ''' Method definition for UpdatePreFormedHeader Compiled Stored Procedure '''
        /// </summary>
        public void Save(PreFormedHeader preFormedHeader)
        {
            // The update factory is reused as the mapper, so its parameter-to-property table
            // decides which property a validation error names.
            var updateFactory = new PreFormedHeaderUpdateFactory();
            try
            {
                // Calls the base Save overload that takes the factory, not this method.
                Save(updateFactory, preFormedHeader);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, updateFactory);
            }
        }
        #endregion


        /// <summary>
        /// Handles the special types of SQL exceptions thrown from the stored procedures.
        /// </summary>
        /// <param name="ex"></param> 
        /// <param name="mapper"></param> 
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further. Any other SQL error number goes
            // straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error State picks the kind of failure. A user-raised error with any other
                // state falls out of the switch into RepositoryFailureException.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is split on colons into a parameter name and a
                        // text. With the update factory, "active:must be set" becomes property
                        // "Active" and message "must be set"; any text after a second colon is
                        // dropped.
                        var parts = ex.Errors[0].Message.Split(':');
                        // If the mapper does not know the name, it throws ArgumentException, which
                        // then propagates in place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Keeps the full SQL message and attaches the original exception as the
                        // inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }

            }

            // Reached for every case not thrown above, so this helper never returns normally.
            throw new RepositoryFailureException(ex);
        }
    }
}
