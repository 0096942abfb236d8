using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// SpecElementRuleComment DataAccess class (anti-corruption layer) for communicating with 
    /// the database to manage persistence, providing full encapsulation and abstraction on 
    /// which database management system (DBMS) is being used.
    /// </summary> 	
    public sealed class SpecElementRuleCommentRepository : Repository<SpecElementRuleComment> {
        /// <summary>
        /// Constructor for SpecElementRuleCommentRepository
        /// </summary>
        /// <param name="databaseName">A valid database name</param>
        public SpecElementRuleCommentRepository( string databaseName ) : base( databaseName ) {
        }

        /// <summary>
        /// Returns a list of SpecElementRuleComment
        /// </summary>
        /// <returns>List of SpecElementRuleComment</returns>
        public List<SpecElementRuleComment> GetAllFromSpecElementRuleComment() {
            // The factory is created outside the try block so the catch handler can use it as the
            // name mapper for validation errors.
            var factory = new GetAllFromSpecElementRuleCommentSelectionFactory();

            try {
                // This selection takes no criteria; the identity object only satisfies the
                // selection factory's generic parameter.
                var identity = new NullableIdentity();
                return Find( factory, new GetAllFromSpecElementRuleCommentFactory(), identity );
            }
            catch( SqlException ex ) {
                // HandleSqlException always throws, so control never passes from here to the
                // fallback return below.
                this.HandleSqlException( ex, factory );
            }

            // Added to enable compilation, but never reached
            return new List<SpecElementRuleComment>();
        }

        /// <summary>
        /// Returns a list of SpecElementRuleComment according to the values in the XML parameter
        /// </summary>
        /// <param name="strXMLID">A valid XML string</param>
        /// <param name="strFieldName">A valid field name</param>
        /// <returns>List of SpecElementRuleComment</returns>
        public List<SpecElementRuleComment> GetManySpecElementRuleCommentByIDs( string strXMLID, string strFieldName ) {
            var factory = new GetManyByIDSSelectionFactory();

            try {
                // The fixed "GetManySpecElementRuleCommentByIDs" and empty string are passed to
                // the identity alongside the caller's XML and field name.
                var identity = new GetManyByIDSSearchIdentity( strXMLID,
                                                               strFieldName,
                                                               "GetManySpecElementRuleCommentByIDs", "" );
                return Find( factory, new GetManySpecElementRuleCommentByIDsFactory(), identity );
            }
            catch( SqlException ex ) {
                this.HandleSqlException( ex, factory );
            }

            // Added to enable compilation, but never reached
            return new List<SpecElementRuleComment>();
        }

        /// <summary>
        /// Returns a valid SpecElementRuleComment object based on the SpecElementRuleCommentID, if found. Returns an empty object otherwise.
        /// </summary>
        /// <param name="SpecElementRuleCommentIDField">SpecElementRuleCommentID of the SpecElementRuleComment being requested</param>
        public SpecElementRuleComment GetSpecElementRuleCommentBySpecElementRuleCommentID( int SpecElementRuleCommentIDField ) {
            var factory = new GetSpecElementRuleCommentBySpecElementRuleCommentIDSelectionFactory();

            try {
                // The ID goes straight to FindOne with no wrapper identity, matching a selection
                // factory keyed on int.
                return FindOne( factory, new GetSpecElementRuleCommentBySpecElementRuleCommentIDFactory(), SpecElementRuleCommentIDField );
            }
            catch( SqlException ex ) {
                this.HandleSqlException( ex, factory );
            }

            // Added to enable compilation, but never reached
            return new SpecElementRuleComment();
        }

        /// <summary>
        /// Returns a list of SpecElementRuleComment according to the values in the search parameters list
        /// </summary>
        /// <param name="specElementRuleCommentID">The SpecElementRuleComment iD of the SpecElementRuleComment to retrieve</param>
        /// <param name="specSubGroupRuleID">The SpecSubGroupRuleID of the SpecElementRuleComment to retrieve</param>
        /// <param name="specGroupRuleID">The SpecGroupRuleID of the SpecElementRuleComment to retrieve</param>
        /// <param name="specID">The SpecID of the SpecElementRuleComment to retrieve</param>
        /// <param name="specElementRuleID">The SpecElementRuleID of the SpecElementRuleComment to retrieve</param>
        /// <param name="displayOrder">The DisplayOrder of the SpecElementRuleComment to retrieve</param>
        /// <param name="condition">The Condition of the SpecElementRuleComment to retrieve</param>
        /// <param name="comment">The Comment of the SpecElementRuleComment to retrieve</param>
        /// <param name="conditionColour">The ConditionColour of the SpecElementRuleComment to retrieve</param>
        /// <param name="currentPage">Currentpage number</param>
        /// <param name="pageSize">Page size number</param>
        /// <param name="sortBy">Collection of columns to sort. Format: Column1 ASC,Column2 DESC,Column3</param>
        /// <returns>List of SpecElementRuleComment</returns>
        public List<SpecElementRuleComment> GetSpecElementRuleCommentSearch( int? specElementRuleCommentID,
                                                                             int? specSubGroupRuleID,
                                                                             int? specGroupRuleID,
                                                                             int? specID,
                                                                             int? specElementRuleID,
                                                                             short? displayOrder,
                                                                             string condition,
                                                                             string comment,
                                                                             string conditionColour,
                                                                             int? currentPage,
                                                                             int? pageSize,
                                                                             string sortBy ) {
            var factory = new GetSpecElementRuleCommentSearchSelectionFactory();

            try {
                // Null values for the nullable arguments are handed to the identity unchanged, and
                // what the stored procedure does with them is up to the procedure.
                var identity = new GetSpecElementRuleCommentSearchIdentity( specElementRuleCommentID,
                                                                            specSubGroupRuleID,
                                                                            specGroupRuleID,
                                                                            specID,
                                                                            specElementRuleID,
                                                                            displayOrder,
                                                                            condition,
                                                                            comment,
                                                                            conditionColour,
                                                                            currentPage,
                                                                            pageSize,
                                                                            sortBy );
                return Find( factory, new GetSpecElementRuleCommentSearchFactory(), identity );
            }
            catch( SqlException ex ) {
                this.HandleSqlException( ex, factory );
            }

            // Added to enable compilation, but never reached
            return new List<SpecElementRuleComment>();
        }

        /// <summary>
        /// Add a new SpecElementRuleComment to the database.
        /// </summary>
        /// <param name="specElementRuleComment">A valid SpecElementRuleComment object</param>
        public void Add( SpecElementRuleComment specElementRuleComment ) {
            var factory = new SpecElementRuleCommentInsertFactory();

            try {
                // This calls the base-class Add(factory, entity) overload rather than recursing,
                // because of the extra factory argument.
                Add( factory, specElementRuleComment );
            }
            catch( SqlException ex ) {
                this.HandleSqlException( ex, factory );
            }
        }

        /// <summary>
        /// Removes an existing SpecElementRuleComment permanently from the database.
        /// </summary>
        /// <param name="SpecElementRuleCommentID">SpecElementRuleCommentID of the SpecElementRuleComment being removed</param>
        public void Remove( int SpecElementRuleCommentID ) {
            // The variable is typed as IDeleteFactory<int> so that this.Remove resolves to the
            // base overload taking the factory and ID, not to this method.
            IDeleteFactory<int> factory = new SpecElementRuleCommentDeleteFactory();

            try {
                this.Remove( factory, SpecElementRuleCommentID );
            }
            catch( SqlException ex ) {
                this.HandleSqlException( ex, factory );
            }
        }

        /// <summary>
        /// Save changes made to an existing SpecElementRuleComment into the database.
        /// </summary>
        /// <param name="specElementRuleComment">A valid SpecElementRuleComment object</param>
        public void Save( SpecElementRuleComment specElementRuleComment ) {
            var factory = new SpecElementRuleCommentUpdateFactory();

            try {
                // This calls the base-class Save(factory, entity) overload, so the update factory
                // also serves as the name mapper below.
                Save( factory, specElementRuleComment );
            }
            catch( SqlException ex ) {
                this.HandleSqlException( ex, factory );
            }
        }

        /// <summary>
        /// Returns a list of SpecElementRuleComment according to the values in the XML parameter
        /// </summary>
        /// <param name="itemXML">A valid XML string</param>
        /// <returns></returns>
        public List<SpecElementRuleComment> ProcessManySpecElementRuleCommentXML( string itemXML ) {
            var factory = new ProcessManySpecElementRuleCommentXMLSelectionFactory();

            try {
                // The raw XML string itself is the selection identity.
                return Find( factory, new ProcessManySpecElementRuleCommentXMLFactory(), itemXML );
            }
            catch( SqlException ex ) {
                this.HandleSqlException( ex, factory );
            }

            // Added to enable compilation, but never reached
            return new List<SpecElementRuleComment>();
        }

        /// <summary>
        /// Turns a SqlException into one of three repository exceptions and always throws, so
        /// callers never return normally from it. Only error number 50000 with state 1 or 2 gets
        /// special treatment; every other error, and any other state under 50000, falls through to
        /// the general failure wrapper.
        /// </summary>
        private void HandleSqlException( SqlException ex, IDbToBusinessEntityNameMapper mapper ) {
            if( ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError ) {
                switch( ex.State ) {
                case SQLServer.ErrorCodes.ValidationError:
                    // State 1 expects a message of the form "parameter:text", for example
                    // "comment:Value too long", giving property "Comment" and text "Value too
                    // long". A message with no colon leaves temp holding one element, and reading
                    // temp[1] then throws IndexOutOfRangeException in place of the validation
                    // exception.
                    string[] temp = ex.Errors[0].Message.Split(':');
                    // The parameter name before the colon is mapped through the factory that built
                    // the failing command, so it must be a name that factory knows; otherwise the
                    // mapper throws ArgumentException.
                    throw new RepositoryValidationException(
                        mapper.MapDbParameterToBusinessEntityProperty( temp[0] ), temp[1], ex );

                // State 2 is reported as a concurrency violation and keeps the full server
                // message.
                case SQLServer.ErrorCodes.ConcurrencyViolationError:
                    throw new ConcurrencyViolationException( ex.Message, ex );
                }
            }

            // Wrap SqlException into RepositoryFailureException and throw it
            throw new RepositoryFailureException( ex );
        }
    }
}
