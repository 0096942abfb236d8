using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines a RoleToFunctionality repository provider.
    /// </summary>
    public sealed class RoleToFunctionalityRepository : Repository<RoleToFunctionality>
    {
        /// <summary>
        /// The database where the repository will be operating.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Creates an instance of Repository.
        /// </summary>
        /// <param name="databaseName">
        /// A string containing the database name the repository will connect to.
        /// </param>
        public RoleToFunctionalityRepository(string databaseName)
            : base(databaseName)
        {
            // Kept alongside the value given to the base class.
            this.databaseName = databaseName;
        }

        #region selections
        
        /// <summary>
        /// Method that allows to get all from RoleToFunctionality
        /// </summary>
        /// <returns>
        /// List of all RoleToFunctionality objects
        /// </returns>
        public List<RoleToFunctionality> GetAllFromRoleToFunctionality()
        {
            // The factory is created outside the try block so that HandleSqlException can use it
            // as the name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromRoleToFunctionalitySelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find<NullableIdentity>(factory, new GetAllFromRoleToFunctionalityFactory(), nullableIdentity, null);
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }

            // Reached only if HandleSqlException returns, which it never does, because every path
            // in it throws.
            return new List<RoleToFunctionality>();
        }

        /// <summary>
        /// Method that allows to get a RoleToFunctionality given it´s identifier
        /// </summary>
        /// <param name="roleToFunctionalityIDField">
        /// Identifier of the RoleToFunctionality to get
        /// </param>
        /// <returns>
        /// The found RoleToFunctionality, or null if it was not found
        /// </returns>
        public RoleToFunctionality GetRoleToFunctionalityByRoleToFunctionalityID(int roleToFunctionalityIDField)
        {
            ISelectionFactory<int> factory = new GetRoleToFunctionalityByRoleToFunctionalityIDSelectionFactory();

            try
            {
                // FindOne is documented to give null when no row matches.
                return this.FindOne<int>(factory, new GetRoleToFunctionalityByRoleToFunctionalityIDFactory(), roleToFunctionalityIDField, null);
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }

            // Never reached, because HandleSqlException always throws.
            return new RoleToFunctionality();
        }

        /// <summary>
        /// Method that allows to get a RoleToFunctionality object given the functionalityIDField and roleIDField values
        /// </summary>
        /// <param name="functionalityIDField">
        /// A int containing the functionality ID to get
        /// </param>
        /// <param name="roleIDField">
        /// A int containing the role ID to get
        /// </param>
        /// <returns>
        /// A RoleToFunctionality object, null if it was not found.
        /// </returns>
        public RoleToFunctionality GetRoleToFunctionalityByFunctionalityIDAndByRoleID(int functionalityIDField, int roleIDField)
        {
            ISelectionFactory<GetRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity> factory = new GetRoleToFunctionalityByFunctionalityIDAndByRoleIDSelectionFactory();

            try
            {
                GetRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity getRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity = new GetRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity(functionalityIDField, roleIDField);
                return this.FindOne<GetRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity>(factory, new GetRoleToFunctionalityByFunctionalityIDAndByRoleIDFactory(), getRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity, null);
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }

            // Never reached, because HandleSqlException always throws.
            return new RoleToFunctionality();
        }

        /// <summary>
        /// Method that allows to get all RoleToFunctionality objects that suit de search properties.
        /// </summary>
        /// <param name="roleToFunctionalityFlags">
        /// A int? containing the flags of the RoleToFunctionality obejct property, that will be used to create the search condition.
        /// </param>
        /// <param name="roleToFunctionalityFlagsOperator">
        /// A int? containing the flags operator value.
        /// </param>
        /// <param name="roleID">
        /// A int? containing the role id of the RoleToFunctionality object property, that will be used to create the search condition.
        /// </param>
        /// <param name="functionalityID">
        /// A int? containing the functionality id of the RoleToFunctionality object property, that will be used to create the search condition.
        /// </param>
        /// <param name="currentPage">
        /// A int? containing the wanted retrieve page number.
        /// </param>
        /// <param name="pageSize">
        /// A int? containing the wanted retrieve page size.
        /// </param>
        /// <param name="sortBy">
        /// A string containing the field that will be used to sort the records and the way they will be sorted.
        /// </param>
        /// <returns>
        /// Returns a List of RoleToFunctionality objects that suit de search properties, or empty list if nothing has been found.
        /// </returns>
        public List<RoleToFunctionality> GetRoleToFunctionalitySearch(int? roleToFunctionalityFlags
            , int? roleToFunctionalityFlagsOperator, int? roleID, int? functionalityID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetRoleToFunctionalitySearchIdentity> factory = new GetRoleToFunctionalitySearchSelectionFactory();

            try
            {
                GetRoleToFunctionalitySearchIdentity getRoleToFunctionalitySearchIdentity = new GetRoleToFunctionalitySearchIdentity(roleToFunctionalityFlags, roleToFunctionalityFlagsOperator, roleID, functionalityID, currentPage, pageSize, sortBy);
                // Paging and sorting are done by the stored procedure; this method only forwards
                // the values.
                return this.Find<GetRoleToFunctionalitySearchIdentity>(factory, new GetRoleToFunctionalitySearchFactory(), getRoleToFunctionalitySearchIdentity, null);
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }

            return new List<RoleToFunctionality>();
        }
        #endregion

        #region modifications

        /// <summary>
        /// Method that allows to add a RoleToFunctionality object
        /// </summary>
        /// <param name="roleToFunctionality">
        /// RoleToFunctionality object to be added
        /// </param>
        public void Add(RoleToFunctionality roleToFunctionality)
        {
            RoleToFunctionalityInsertFactory factory = new RoleToFunctionalityInsertFactory();
            
            try
            {
                // The base Add is expected to run the command and then call SetNewID, so the
                // entity carries its new identifier afterwards.
                this.Add(factory, roleToFunctionality, null);
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }
            
        }

        /// <summary>
        /// Method that allows to remove a RoleToFunctionality given it´s identifier
        /// </summary>
        /// <param name="roleToFunctionalityID">
        /// Identifier of the RoleToFunctionality object to be removed
        /// </param>
        public void Remove(int roleToFunctionalityID)
        {
            IDeleteFactory<int> factory = new RoleToFunctionalityDeleteFactory();

            try
            {
                this.Remove<int>(factory, roleToFunctionalityID, null);                
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }
        }    

        /// <summary>
        /// Method that saves a RoleToFunctionality object
        /// </summary>
        /// <param name="roleToFunctionality">
        /// RoleToFunctionality object to be saved
        /// </param>
        public void Save(RoleToFunctionality roleToFunctionality)
        {
            RoleToFunctionalityUpdateFactory factory = new RoleToFunctionalityUpdateFactory();

            try
            {
                // The update factory is passed both to build the command and, on error, to map
                // parameter names.
                this.Save(factory, roleToFunctionality, null);
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }
        }

        /// <summary>
        /// Handles an SqlException.
        /// </summary>
        /// <param name="ex">
        /// SqlException instance
        /// </param>
        /// <param name="mapper">
        /// Implementation of IDbToBusinessEntityNameMapper that provides mapping between
        /// database parameter names to business entity property names.
        /// </param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error 50000 is the number SQL Server gives to a RAISERROR call with a message text.
            // The state tells the cases apart: 1 is a validation failure and 2 is a concurrency
            // conflict.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                        // A state 1 message must have the form "parameterName:text". For example,
                        // "roleID:Role is required" maps to RoleID with the text "Role is
                        // required". A message without a colon makes errorMessage[1] throw an
                        // IndexOutOfRangeException, and an unknown name throws an
                        // ArgumentException from the mapper.
                        string[] errorMessage = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessage[0]), errorMessage[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                }
            }
            // Every other database error, including error 50000 with any other state, becomes a
            // general repository failure that wraps the original exception.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
