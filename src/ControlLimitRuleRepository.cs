/*
 * Exposes control limit rule reads and writes to callers. Each method pairs a command-building
 * factory with, for reads, an entity-building factory, and delegates the database work to the base
 * Repository. It catches SqlException and hands it to HandleSqlException together with the same
 * factory, which then acts as the name mapper. This turns database errors into validation,
 * concurrency or general repository exceptions.
 */
#region Using references
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	 /// <summary>
	/// ControlLimitRuleRepository
	/// </summary>
    public sealed class ControlLimitRuleRepository : Repository<ControlLimitRule>
    {
		#region Constructors
		/// <summary>
        /// ControlLimitRuleRepository
        /// </summary>
        public ControlLimitRuleRepository(string databaseName)
            : base(databaseName)
		{
		}
		#endregion

		#region Methods

		/// <summary>
		/// GetAllFromControlLimitRule
		/// </summary>
		public List<ControlLimitRule> GetAllFromControlLimitRule()
		{
			// The factory is declared outside the try block so that the catch block can pass it to
			// HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> factory = new GetAllFromControlLimitRuleSelectionFactory();
			try
			{
                // The stored procedure takes no parameters, so an empty identity is passed only to
                // satisfy the generic Find signature.
                NullableIdentity obj = new NullableIdentity();
								return base.Find<NullableIdentity>(factory, new GetAllFromControlLimitRuleFactory(), obj);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<ControlLimitRule>();
		}

		/// <summary>
		/// GetControlLimitRuleByControlLimitRuleID
		/// </summary>
		public ControlLimitRule GetControlLimitRuleByControlLimitRuleID(Int64 ControlLimitRuleIDField)
		{
			ISelectionFactory<Int64> factory = new GetControlLimitRuleByControlLimitRuleIDSelectionFactory();
			try
			{
                                        // FindOne is used instead of Find because the lookup is by
                                        // primary key. The row is built by the by-ID entity
                                        // factory.
                                        return base.FindOne<Int64>(factory, new GetControlLimitRuleByControlLimitRuleIDFactory(), ControlLimitRuleIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new ControlLimitRule();
		}

		/// <summary>
		/// GetControlLimitRuleSearch
		/// </summary>
		public List<ControlLimitRule> GetControlLimitRuleSearch(Nullable<Int64> controlLimitRuleID, Nullable<Int64> controlLimitID, Nullable<Int16> evaluartionOrder, Nullable<Int32> limitTypeID, string operator_, Nullable<Int32> operand, string value1, string value2, Nullable<Boolean> active, Nullable<Int32> flags, Nullable<Int32> currentPage, Nullable<Int32> pageSize, string sortBy)
		{
			ISelectionFactory<GetControlLimitRuleSearchIdentity> factory = new GetControlLimitRuleSearchSelectionFactory();
			try
			{
                // The identity object bundles the filters with the paging values (currentPage,
                // pageSize) and sortBy. The search selection factory then turns it into procedure
                // parameters. The trailing underscore on operator_ is needed because operator is a
                // C# keyword.
                GetControlLimitRuleSearchIdentity obj = new GetControlLimitRuleSearchIdentity(controlLimitRuleID, controlLimitID, evaluartionOrder, limitTypeID, operator_, operand, value1, value2, active, flags, currentPage, pageSize, sortBy);
								return base.Find<GetControlLimitRuleSearchIdentity>(factory, new GetControlLimitRuleSearchFactory(), obj);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<ControlLimitRule>();
		}

		/// <summary>
		/// Add
		/// </summary>
		public void Add(ControlLimitRule controlLimitRule)
		{
			// The insert factory declares an output parameter for the new key and can write it
			// back onto the entity through SetNewID.
			ControlLimitRuleInsertFactory factory = new ControlLimitRuleInsertFactory();
			try
			{
				base.Add(factory, controlLimitRule);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Remove
		/// </summary>
		public void Remove(Int64 ControlLimitRuleID)
		{
			// Typed as the interface because only the delete command and the name mapping are
			// needed.
			IDeleteFactory<Int64> factory = new ControlLimitRuleDeleteFactory();
			try
			{
				base.Remove<Int64>(factory, ControlLimitRuleID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Save
		/// </summary>
		public void Save(ControlLimitRule controlLimitRule)
		{
			// The update factory sends the entity's key along with every other property. It
			// declares no output, so the entity is not changed by a save.
			ControlLimitRuleUpdateFactory factory = new ControlLimitRuleUpdateFactory();
			try
			{
				base.Save(factory, controlLimitRule);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

        /// <summary>
		/// ProcessManyControlLimitRuleXML
		/// </summary>
		public List<ControlLimitRule> ProcessManyControlLimitRuleXML(string itemXML)
        {
            ISelectionFactory<string> factory = new ProcessManyControlLimitRuleXMLSelectionFactory();
            try
            {
                // The XML string is passed as-is to the selection factory, which is expected to
                // place it in a procedure parameter. The rows that come back are turned into
                // entities by the matching entity factory.
                return base.Find<string>(factory, new ProcessManyControlLimitRuleXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<ControlLimitRule>();
        }

        /// <summary>
        /// HandleSqlException
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Every path through this method ends in a throw, so it never returns normally. Only
            // user-raised SQL errors are examined further. The error's State value then decides
            // which exception type to raise.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
									case SQLServer.ErrorCodes.ValidationError:   // Validation exception
										// A validation message is expected in the form
										// "parameter:text". For example, "value1:must not be
										// empty" maps "value1" to "Value1" and uses "must not be
										// empty" as the message. Text after a second colon is
										// dropped. A message without a colon leaves one element,
										// so reading index 1 throws IndexOutOfRangeException.
										string[] errorInformation = ex.Errors[0].Message.Split(':');
										// If the mapper does not recognise the name, it throws an
										// ArgumentException here instead of the validation
										// exception.
										throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorInformation[0]), errorInformation[1], ex);
									case SQLServer.ErrorCodes.ConcurrencyViolationError:   // Concurrency exception
										throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

			// Reached for any other error number, or for a user-raised error with an unrecognised
			// State. The original exception is kept as the inner cause.
			throw new RepositoryFailureException(ex);
        }
		#endregion
	}
}
