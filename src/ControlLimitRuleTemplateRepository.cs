namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// The Repository-pattern responsbilities for <see cref="ControlLimitRuleTemplate"/> objects.
    /// <para>
    /// Encapsulates all access to the underlying datasource with regard to
    /// <see cref="ControlLimitRuleTemplate"/> objects and ADO.NET.
    /// </para>
    /// </summary>
    public sealed class ControlLimitRuleTemplateRepository : Repository<ControlLimitRuleTemplate>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlLimitRuleTemplateRepository"/> class using the specified data base object.
        /// </summary>
        /// <param name="databaseName">The database name.</param>
        public ControlLimitRuleTemplateRepository(string databaseName) : base(databaseName)
        {
        }

        #endregion

        #region Public methods

        #region Collection return methods

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns>A <see cref="List{T}"/> collection of <see cref="ControlLimitRuleTemplate"/> objects.</returns>
        public List<ControlLimitRuleTemplate> GetAllFromControlLimitRuleTemplate()
        {
            // The selection factory is created outside the try so the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromControlLimitRuleTemplateSelectionFactory();

            try
            {
                // The get-all command takes no criteria, so an empty identity is passed only to
                // satisfy the generic Find signature.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromControlLimitRuleTemplateFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Reached only if HandleSqlException returns, which the shown code never does because
            // every path throws; this keeps the compiler satisfied.
            return new List<ControlLimitRuleTemplate>();
        }

        /// <summary>
        /// Gets the ControlLimitRuleTemplateByControlLimitRuleTemplateID.
        /// </summary>
        /// <param name="ControlLimitRuleTemplateIDField">The Control Limit Rule Template ID Field.</param>
        /// <returns>A <see cref="ControlLimitRuleTemplate"/> based on parameters passed.</returns>
        public ControlLimitRuleTemplate GetControlLimitRuleTemplateByControlLimitRuleTemplateID(long ControlLimitRuleTemplateIDField)
        {
            // As with the other lookups, the factory lives outside the try so it can map parameter
            // names in the catch.
            ISelectionFactory<long> selectionFactory = new GetControlLimitRuleTemplateByControlLimitRuleTemplateIDSelectionFactory();

            try
            {
                return FindOne(selectionFactory, new GetControlLimitRuleTemplateByControlLimitRuleTemplateIDFactory(), ControlLimitRuleTemplateIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Not reached in practice since HandleSqlException always throws; it supplies the
            // required return path.
            return new ControlLimitRuleTemplate();
        }

        /// <summary>
        /// Gets the ControlLimitRuleTemplateSearch.
        /// </summary>
        /// <param name="controlLimitRuleTemplateID">The ControlLimit Rule TemplateID.</param>
        /// <param name="controlLimitTemplateID">The Control Limit TemplateID.</param>
        /// <param name="evaluartionOrder">The Evaluartion Order.</param>
        /// <param name="sQCLimitTypeID">The SQCLimit TypeID.</param>
        /// <param name="_operator">The Operator.</param>
        /// <param name="value1">The Value1.</param>
        /// <param name="value2">The Value2.</param>
        /// <param name="active">The Active.</param>
        /// <param name="flags">The Flags.</param>
        /// <param name="currentPage">The Current Page.</param>
        /// <param name="pageSize">The Page Size.</param>
        /// <param name="sortBy">The Sort By.</param>
        /// <returns>A <see cref="ControlLimitRuleTemplate"/> based on parameters passed.</returns>
        public List<ControlLimitRuleTemplate> GetControlLimitRuleTemplateSearch(long? controlLimitRuleTemplateID, long? controlLimitTemplateID, short? evaluartionOrder, int? sQCLimitTypeID, string _operator, string value1, string value2, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetControlLimitRuleTemplateSearchIdentity> selectionFactory = new GetControlLimitRuleTemplateSearchSelectionFactory();

            try
            {
                // All criteria, including paging and sort, travel in one identity object; nulls
                // are passed through unchanged.
                GetControlLimitRuleTemplateSearchIdentity getControlLimitRuleTemplateSearchIdentity = new GetControlLimitRuleTemplateSearchIdentity(controlLimitRuleTemplateID, controlLimitTemplateID, evaluartionOrder, sQCLimitTypeID, _operator, value1, value2, active, flags, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetControlLimitRuleTemplateSearchFactory(), getControlLimitRuleTemplateSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ControlLimitRuleTemplate>();
        }

        #endregion

        #region Control Limit Rule Template


        /// <summary>
        /// Adds the specified control limit rule template.
        /// </summary>
        /// <param name="controlLimitRuleTemplate">The control limit rule template.</param>
        public void Add(ControlLimitRuleTemplate controlLimitRuleTemplate)
        {
            // The insert factory doubles as the name mapper used to translate validation errors.
            ControlLimitRuleTemplateInsertFactory insertFactory = new ControlLimitRuleTemplateInsertFactory();
            try
            {
                // On success the insert factory writes the new id back onto the passed entity.
                Add(insertFactory, controlLimitRuleTemplate, null);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes the specified control limit rule template id.
        /// </summary>
        /// <param name="ControlLimitRuleTemplateID">The control limit rule template id.</param>
        public void Remove(long ControlLimitRuleTemplateID)
        {
            // Any SqlException from the delete is turned into a repository exception below.
            IDeleteFactory<long> DeleteFactory = new ControlLimitRuleTemplateDeleteFactory();
            try
            {
                Remove(DeleteFactory, ControlLimitRuleTemplateID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, DeleteFactory);
            }
        }

        /// <summary>
        /// Saves the specified control limit rule template.
        /// </summary>
        /// <param name="controlLimitRuleTemplate">The control limit rule template.</param>
        public void Save(ControlLimitRuleTemplate controlLimitRuleTemplate)
        {
            ControlLimitRuleTemplateUpdateFactory UpdateFactory = new ControlLimitRuleTemplateUpdateFactory();
            try
            {
                // Concurrency conflicts surface from here as ConcurrencyViolationException through
                // HandleSqlException.
                Save(UpdateFactory, controlLimitRuleTemplate, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, UpdateFactory);
            }
        }

        #endregion

        #region ProcessManyControlLimitRuleTemplateXML

        /// <summary>
        /// Process Many Control Limit Rule Template XML.
        /// </summary>
        /// <param name="itemXML">The XML String.</param>
        /// <returns>A <see cref="List{T}"/> collection of controlLimitRuleTemplate objects.</returns>
        public List<ControlLimitRuleTemplate> ProcessManyControlLimitRuleTemplateXML(string itemXML)
        {
            // The XML string is passed as-is to the selection factory as its single criterion.
            ISelectionFactory<string> selectionFactory = new ProcessManyControlLimitRuleTemplateXMLSelectionFactory();

            try
            {
                return Find(selectionFactory, new ProcessManyControlLimitRuleTemplateXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ControlLimitRuleTemplate>();
        }


        #endregion

        /// <summary>
        /// Handles a SQL exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="mapper">The mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors numbered 50000 are translated into typed exceptions; every other
            // SqlException, and a 50000 error with a state other than 1 or 2, falls through to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // State 1 marks a validation error whose first message has the form
                    // parameter:message, for example "value1:required", which yields property
                    // Value1 with text "required".
                    case SQLServer.ErrorCodes.ValidationError:
						// Only the first colon-separated part is the name and the second is the
						// text; a message without a colon leaves no second element, and indexing
						// it throws.
						string[] errorMsg = ex.Errors[0].Message.Split(new char[] { ':' });
                        // An unknown parameter name makes the mapper throw ArgumentException
                        // instead of a validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMsg[0]), errorMsg[1], ex);
                    // State 2 marks a concurrency conflict reported by the stored procedure.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Every path of this method throws, so callers never continue after it.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
