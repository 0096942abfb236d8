/*
 * Gives callers business-unit reads, searches, inserts, deletes and updates. Each public method
 * creates the matching factory and hands it to the inherited Repository operation (Find, FindOne,
 * Add, Remove or Save). Any SqlException is routed to HandleSqlException, which reuses that same
 * factory as the name mapper. HandleSqlException throws on every path, so the empty list or new
 * BusinessUnit after each catch only satisfies the return type and is never handed back.
 */
using System;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class BusinessUnitRepository : Repository <BusinessUnit>
    {
        public BusinessUnitRepository(string databaseName)
            : base(databaseName)
        {

        }

		/// <summary>
		/// The selection factory ignores its argument. An empty NullableIdentity only satisfies the
		/// generic Find signature.
		/// </summary>
		public List <BusinessUnit> GetAllFromBusinessUnit()
        {
			ISelectionFactory <NullableIdentity> selectionFactory =
				new GetAllFromBusinessUnitSelectionFactory();

			try
			{
				NullableIdentity NullableIdentity = new NullableIdentity();

				return Find <NullableIdentity>(selectionFactory, new GetAllFromBusinessUnitFactory(), NullableIdentity);
			}

			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List <BusinessUnit>();
		}

		/// <summary>
		/// The name is passed straight through as the key, and
		/// GetBusinessUnitByBusinessUnitNameFactory builds the entity from the row.
		/// </summary>
		public BusinessUnit GetBusinessUnitByBusinessUnitName(string businessUnitNameField)
        {
			ISelectionFactory <string> selectionFactory =
				new GetBusinessUnitByBusinessUnitNameSelectionFactory();

			try
			{
				return FindOne <string>(selectionFactory, new GetBusinessUnitByBusinessUnitNameFactory(), businessUnitNameField);
			}

			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new BusinessUnit();
		}

        public void Add(BusinessUnit businessUnit)
		{
			BusinessUnitInsertFactory insertFactory = new BusinessUnitInsertFactory();

			try
            {
				Add(insertFactory, businessUnit);
            }

            catch (SqlException ex)
            {
				HandleSqlException(ex, insertFactory);
			}
		}

		public void Remove(string businessUnitName)
        {
			IDeleteFactory <string> deleteFactory = new BusinessUnitDeleteFactory();

			try
			{
				Remove <string>(deleteFactory, businessUnitName);
			}

			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		public void Save(BusinessUnit businessUnit)
		{
            BusinessUnitUpdateFactory updateFactory = new BusinessUnitUpdateFactory();

			try
			{
				Save(updateFactory, businessUnit);
			}

			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// Every filter is optional and is forwarded as is. Null values reach the procedure through
		/// GetBusinessUnitSearchSelectionFactory without DBNull substitution.
		/// </summary>
		public List <BusinessUnit> GetBusinessUnitSearch(Nullable <bool> active, Nullable <int> locationID, string businessUnitName, Nullable <int> currentPage, Nullable <int> pageSize, 
	string sortBy)
        {
			ISelectionFactory <GetBusinessUnitSearchIdentity> selectionFactory =
				new GetBusinessUnitSearchSelectionFactory();

			try
			{
				GetBusinessUnitSearchIdentity GetBusinessUnitSearchIdentity = new GetBusinessUnitSearchIdentity(active, locationID, businessUnitName, currentPage, pageSize, sortBy);

				return Find <GetBusinessUnitSearchIdentity>(selectionFactory, new GetBusinessUnitSearchFactory(), GetBusinessUnitSearchIdentity);
			}

			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List <BusinessUnit>();
		}

        /// <summary>
        /// Only user-raised errors, matched by ex.Number, are inspected further, and ex.State
        /// selects the kind. For a validation error, the first error's message must contain a
        /// colon. For example, "createdOn:required" maps "createdOn" through the factory to
        /// "CreatedOn", with "required" as the text. Anything after a second colon is dropped,
        /// because only parts[1] is used.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] parts = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
			mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for any other error number, and for user-raised errors whose State is
            // neither validation nor concurrency.
            throw new RepositoryFailureException(ex);
        }

    }
}
