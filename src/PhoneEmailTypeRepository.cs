#region Auto-generated class
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
#endregion


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// PhoneEmailType data access repository.
    /// </summary>
    public sealed class PhoneEmailTypeRepository : Repository<PhoneEmailType>
    {
        #region Fields
        private string databaseName;
        #endregion

        #region Constructions
        public PhoneEmailTypeRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        #endregion

		#region Methods
		#region Public Methods
        /// <summary>
        /// Gets all PhoneEmailType data.
        /// </summary>
        /// <returns>List of PhoneEmailType, otherwise an empty list.</returns>
        public List<PhoneEmailType> GetAllFromPhoneEmailType()
        {
            // The selection factory is created outside the try block because the catch hands it to
            // HandleSqlException as the name mapper for any database error.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromPhoneEmailTypeSelectionFactory();
            try
            {
                // The get-all procedure takes no parameters, so an empty NullableIdentity is
                // enough.
                NullableIdentity identity = new NullableIdentity();
                 return Find(factory, new GetAllFromPhoneEmailTypeFactory(), identity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so control never leaves this catch normally.
                HandleSqlException(ex, factory);
            }                       
			// The return below is never reached at runtime, because the catch always throws. The
			// compiler still needs it, since it cannot see that HandleSqlException never returns.
			return new List<PhoneEmailType>();
        }
        /// <summary>
        /// Adds PhoneEmailType to the data repository.
        /// </summary>
        /// <param name="phoneEmailType">Supplies the data for phoneEmailType.</param>
        public void Add(PhoneEmailType phoneEmailType)
        {
            // The insert factory also maps stored-procedure parameter names back to PhoneEmailType
            // property names for validation errors.
            IInsertFactory<PhoneEmailType> factory = new PhoneEmailTypeInsertFactory();
            try {
                 Add(factory, phoneEmailType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        /// <summary>
        /// Removes an instance of PhoneEmailType from the data repository.
        /// </summary>
        /// <param name="phoneEmailTypeID">The identifier of the PhoneEmailType to be removed.</param>
        public void Remove(int phoneEmailTypeID) 
        {
            // The delete factory doubles as the mapper passed to HandleSqlException, so it must
            // implement IDbToBusinessEntityNameMapper.
            IDeleteFactory<int> factory = new PhoneEmailTypeDeleteFactory();
            try
            {
                Remove(factory, phoneEmailTypeID);       
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        /// <summary>
        /// Updates an existing instance of PhoneEmailType in the data repository.
        /// </summary>
        /// <param name="phoneEmailType">Supplies the updated data for phoneEmailType.</param>
        public void Save(PhoneEmailType phoneEmailType)
        {
            // The update factory's parameter names must match the names the update procedure
            // reports in validation messages. Otherwise the mapper throws ArgumentException.
            IUpdateFactory<PhoneEmailType> factory = new PhoneEmailTypeUpdateFactory();
            try {
                 Save(factory, phoneEmailType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }   
        /// <summary>
        /// Searches PhoneEmailType data, paginated and sorted.
        /// </summary>
        /// <returns>List of PhoneEmailType, otherwise an empty list.</returns>
        public List<PhoneEmailType> GetPhoneEmailTypeSearch(int? phoneEmailTypeID, int? locationID, string displayName, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetPhoneEmailTypeSearchIdentity> factory = new GetPhoneEmailTypeSearchSelectionFactory();
            try
            {
                // The identity holds the filter, page and sort values unchanged. The stored
                // procedure decides how null filters and null paging behave.
                var identity = new GetPhoneEmailTypeSearchIdentity(phoneEmailTypeID, locationID, displayName, currentPage, pageSize, sortBy);
                 // Each row is built by GetAllFromPhoneEmailTypeFactory, so the search result set
                 // must supply the columns that factory reads.
                 return Find(factory, new GetAllFromPhoneEmailTypeFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }                       
			// This line is never reached at runtime, because HandleSqlException always throws.
			return new List<PhoneEmailType>();
        }
		#endregion 

		#region Private Methods
        /// <summary>
        /// Processes the Sql Exceptions.
        /// </summary>
        /// <param name="ex">The SqlException that was raised by this class.</param>
        /// <param name="mapper">Business entity's mapper</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A state-1 message must have the form "parameterName:text". For example,
                        // "displayName:Required" becomes property "DisplayName" with message
                        // "Required". A message without a colon makes text[1] throw
                        // IndexOutOfRangeException, and anything after a second colon is dropped.
                        string[] text = ex.Errors[0].Message.Split(new[] { ':' });
                        // If the mapper does not know the parameter name, its ArgumentException is
                        // thrown instead of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(text[0]), text[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // This is reached for any other error number, or for number 50000 with a state other
            // than 1 or 2.
            throw new RepositoryFailureException(ex);
        }
		#endregion	
		#endregion
    }
}
