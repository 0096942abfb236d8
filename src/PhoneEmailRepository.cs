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
    /// PhoneEmail data access repository.
    /// </summary>
    public sealed class PhoneEmailRepository : Repository<PhoneEmail>
    {
        #region Fields
        /// <summary>
        /// This keeps the same database name that was handed to the base Repository constructor.
        /// </summary>
        private string databaseName;
        #endregion

        #region Constructions
        public PhoneEmailRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        #endregion

		#region Methods
		#region Public Methods
        /// <summary>
        /// Gets all PhoneEmail data.
        /// </summary>
        /// <returns>List of PhoneEmail, otherwise an empty list.</returns>
        public List<PhoneEmail> GetAllFromPhoneEmail()
        {
            // This is created before the try so the catch can pass it to HandleSqlException as the
            // name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromPhoneEmailSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                 // Rows are built by GetAllFromPhoneEmailFactory, which needs every column it
                 // reads to be present in the result set.
                 return Find(factory, new GetAllFromPhoneEmailFactory(), identity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the empty-list return below is never
                // reached from here.
                HandleSqlException(ex, factory);
            }                       
			// This return exists only for the compiler. At runtime every path either returns from
			// the try or throws.
			return new List<PhoneEmail>();
        }
        /// <summary>
        /// Gets an instance of PhoneEmail on the phoneEmailID field.
        /// </summary>
        /// <param name="phoneEmailIDField">Supplies the value used to select the item.</param>
        /// <returns>Returns an instance of PhoneEmail.</returns>
        public PhoneEmail GetPhoneEmailByPhoneEmailID(int phoneEmailIDField)
        {
            // The selection factory takes the raw int identifier and also serves as the name
            // mapper for errors.
            ISelectionFactory<int> factory = new GetPhoneEmailByPhoneEmailIDSelectionFactory();
            try
            {
                // FindOne builds one PhoneEmail with GetPhoneEmailByPhoneEmailIDFactory. Columns
                // that are DBNull leave the matching properties at their defaults.
                return FindOne(factory, new GetPhoneEmailByPhoneEmailIDFactory(), phoneEmailIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            // This line is never reached at runtime, because HandleSqlException always throws.
            return new PhoneEmail();
        }
        /// <summary>
        /// Gets an instance of PhoneEmail on the phoneEmailTypeID field.
        /// </summary>
        /// <param name="phoneEmailTypeIDField">Supplies the value used to select the item.</param>
        /// <returns>Returns an instance of PhoneEmail.</returns>
        public PhoneEmail GetPhoneEmailByPhoneEmailTypeID(int phoneEmailTypeIDField)
        {
            // The type identifier is passed as the only procedure parameter. FindOne yields a
            // single PhoneEmail even if several rows share that type.
            ISelectionFactory<int> factory = new GetPhoneEmailByPhoneEmailTypeIDSelectionFactory();
            try
            {
                return FindOne(factory, new GetPhoneEmailByPhoneEmailTypeIDFactory(), phoneEmailTypeIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            // This line is never reached at runtime, because HandleSqlException always throws.
            return new PhoneEmail();
        }
        /// <summary>
        /// Adds PhoneEmail to the data repository.
        /// </summary>
        /// <param name="phoneEmail">Supplies the data for phoneEmail.</param>
        public void Add(PhoneEmail phoneEmail)
        {
            // After the insert, the factory's SetNewID writes the generated PhoneEmailID back onto
            // the passed entity.
            IInsertFactory<PhoneEmail> factory = new PhoneEmailInsertFactory();
            try {
                 // The passed phoneEmail is changed in place: its PhoneEmailID is set from the
                 // procedure's output parameter.
                 Add(factory, phoneEmail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        /// <summary>
        /// Removes an instance of PhoneEmail from the data repository.
        /// </summary>
        /// <param name="phoneEmailID">The identifier of the PhoneEmail to be removed.</param>
        public void Remove(int phoneEmailID) 
        {
            // The delete factory supplies only phoneEmailID, so its mapper recognises only that
            // name.
            IDeleteFactory<int> factory = new PhoneEmailDeleteFactory();
            try
            {
                Remove(factory, phoneEmailID);       
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        /// <summary>
        /// Updates an existing instance of PhoneEmail in the data repository.
        /// </summary>
        /// <param name="phoneEmail">Supplies the updated data for phoneEmail.</param>
        public void Save(PhoneEmail phoneEmail)
        {
            // The update factory is created outside the try because the catch needs it as the name
            // mapper.
            IUpdateFactory<PhoneEmail> factory = new PhoneEmailUpdateFactory();
            try {
                 Save(factory, phoneEmail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }   
        /// <summary>
        /// Returns all paginated PhoneEmails
        /// </summary>
        /// <returns>List of PhoneEmails, otherwise an empty list.</returns>
        public List<PhoneEmail> GetPhoneEmailSearch(bool? active, int? phoneEmailID, int? phoneEmailTypeID, string phoneEmailName, string extension, int? clientContactID, int? addressID, string sortBy, int? currentPage, int? pageSize)
        {
            // The search factory sends all ten filter, sort and paging values to
            // GetPhoneEmailSearch on every call.
            ISelectionFactory<GetPhoneEmailSearchIdentity> factory = new GetPhoneEmailSearchSelectionFactory();
            try
            {
                // Argument order matters here. sortBy comes before currentPage and pageSize, which
                // differs from the repository's other search method.
                var identity = new GetPhoneEmailSearchIdentity(active, phoneEmailID, phoneEmailTypeID, phoneEmailName, extension, clientContactID, addressID, sortBy, currentPage, pageSize);
                 // Rows are built with GetPhoneEmailByPhoneEmailIDFactory, so the search result
                 // set must contain every column that factory reads.
                 return Find(factory, new GetPhoneEmailByPhoneEmailIDFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }                       
			// This line is never reached at runtime, because HandleSqlException always throws.
			return new List<PhoneEmail>();
        }
        /// <summary>
        /// Process PhoneEmailXML 
        /// </summary>
        /// <returns>List of PhoneEmails, otherwise an empty list.</returns>
        public List<PhoneEmail> ProcessManyPhoneEmailXML(string itemXML)
        {
            // The whole XML document is sent to the procedure as a single string parameter. The
            // procedure returns the affected rows as the result set.
            ISelectionFactory<string> factory = new ProcessManyPhoneEmailXMLSelectionFactory();
            try
            {
                 // Each returned row is built by ProcessManyPhoneEmailXMLFactory, which expects
                 // the full set of PhoneEmail columns.
                 return Find(factory, new ProcessManyPhoneEmailXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }                       
			// This line is never reached at runtime, because HandleSqlException always throws.
			return new List<PhoneEmail>();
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
                        // A message with no colon makes text[1] throw IndexOutOfRangeException.
                        // Only the text between the first and second colon is kept.
                        string[] text = ex.Errors[0].Message.Split(new[] { ':' });
                        // The parameter name must be known to the factory passed as the mapper,
                        // otherwise an ArgumentException or RepositoryFailureException escapes
                        // instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(text[0]), text[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Any SQL error that is not number 50000 with state 1 or 2 is wrapped here.
            throw new RepositoryFailureException(ex);
        }
		#endregion	
		#endregion
    }
}
