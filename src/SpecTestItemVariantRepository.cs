/*
 * Public entry point for reading and writing SpecTestItemVariant records through the database
 * named at construction. Each method picks a command factory, plus a row factory for reads, and
 * hands them to the inherited Find, FindOne, Add, Remove or Save. Any SqlException those calls
 * raise goes to HandleSqlException together with the factory. The factory's parameter-name mapper
 * lets a database validation error be reported against an entity property.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class SpecTestItemVariantRepository : Repository<SpecTestItemVariant>
    {
        #region Constructors

		public SpecTestItemVariantRepository(string databaseName)
			: base(databaseName)
        {}
        #endregion

        #region Methods

        /// <summary>
        ///		Retrieves records from the SpecTestItemVariant table.
        /// </summary>
        /// <returns>A list of SpecTestItemVariant objects.</returns>
        public List<SpecTestItemVariant> GetAllFromSpecTestItemVariant()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSpecTestItemVariantSelectionFactory();

            try
            {
                // The query for all records is given an empty NullableIdentity because Find takes
                // an identity argument of the selection factory's type.
                NullableIdentity nullableIdentity = new NullableIdentity();

                IDomainObjectFactory<SpecTestItemVariant> domainObjectFactory =
                    new GetAllFromSpecTestItemVariantFactory();

                return Find(selectionFactory, domainObjectFactory, nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SpecTestItemVariant>();
        }

        public SpecTestItemVariant GetSpecTestItemVariantBySpecTestItemVariantID(int SpecTestItemVariantIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSpecTestItemVariantBySpecTestItemVariantIDSelectionFactory();

            try
            {
                IDomainObjectFactory<SpecTestItemVariant> domainObjectFactory =
                    new GetSpecTestItemVariantBySpecTestItemVariantIDFactory();

                // FindOne builds the result with the row factory for lookups by ID; the int ID is
                // the identity handed to the selection factory.
                return FindOne(selectionFactory, domainObjectFactory, SpecTestItemVariantIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new SpecTestItemVariant();
        }


        public List<SpecTestItemVariant> GetSpecTestItemVariantSearch(int? specTestItemVariantID, int? specTestItemCheckRuleID, int? specID, string target, int? flags, int? schemeID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSpecTestItemVariantSearchIdentity> selectionFactory = new GetSpecTestItemVariantSearchSelectionFactory();

            try
            {
                // All nine search arguments, nulls included, are packed into one identity in the
                // constructor's positional order. Swapping two adjacent int? arguments here would
                // still compile but would search the wrong columns.
                GetSpecTestItemVariantSearchIdentity params_specTestItemVariantID = new GetSpecTestItemVariantSearchIdentity(specTestItemVariantID, specTestItemCheckRuleID, specID, target, flags, schemeID, currentPage, pageSize, sortBy);

                IDomainObjectFactory<SpecTestItemVariant> domainObjectFactory =
                    new GetSpecTestItemVariantSearchFactory();

                return Find(selectionFactory, domainObjectFactory, params_specTestItemVariantID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SpecTestItemVariant>();
        }

        public void Add(SpecTestItemVariant specTestItemVariant)
        {
			SpecTestItemVariantInsertFactory insertFactory = new SpecTestItemVariantInsertFactory();
			try
			{
				// The insert factory serves both as the command builder for the inherited Add and
				// as the name mapper used if the database rejects a value.
				Add(insertFactory, specTestItemVariant, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
        }

        public void Remove(int SpecTestItemVariantID)
        {
			IDeleteFactory<int> deleteFactory = new SpecTestItemVariantDeleteFactory();
			try
			{
				Remove(deleteFactory, SpecTestItemVariantID, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
        }

        public void Save(SpecTestItemVariant specTestItemVariant)
        {
			SpecTestItemVariantUpdateFactory updateFactory = new SpecTestItemVariantUpdateFactory();
			try
			{
				// The update factory sends every field of the entity, including ones left null, so
				// a partly filled entity is written as it stands.
				Save(updateFactory, specTestItemVariant, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
        }

		public List<SpecTestItemVariant> ProcessManySpecTestItemVariantXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManySpecTestItemVariantXMLSelectionFactory();

            try
            {
                IDomainObjectFactory<SpecTestItemVariant> domainObjectFactory =
                    new ProcessManySpecTestItemVariantXMLFactory();

				// The XML string is the whole identity, and the procedure's result rows come back
				// as entities through the XML row factory.
				return Find(selectionFactory, domainObjectFactory, itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SpecTestItemVariant>();
        }

		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors are translated by their state. Any other SQL error number,
			// and any state not listed, falls through to RepositoryFailureException, so every path
			// ends in a throw.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error message must read 'parameter:message'. For example,
						// 'specID:Value required' becomes property 'SpecID' with message 'Value
						// required'. Text after a second colon is dropped, a message without a
						// colon leaves no second element, and a name the mapper does not know
						// makes it throw ArgumentException instead.
						string[] dbParameterAndError = ex.Errors[0].Message.Split(':');

						throw new RepositoryValidationException(
								mapper.MapDbParameterToBusinessEntityProperty(dbParameterAndError[0]),
								dbParameterAndError[1],
								ex);

					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// A concurrency violation keeps the original message and carries the
						// SqlException as its inner exception.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

            throw new RepositoryFailureException(ex);
		}


        public List<SpecTestItemVariant> GetManySpecTestItemVariantByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

            try
            {
                // The XML ID list, the field name and a fixed name string are bundled into the
                // identity that the shared GetManyByIDS selection factory consumes.
                GetManyByIDSSearchIdentity params_ = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManySpecTestItemVariantByIDs", "");

                IDomainObjectFactory<SpecTestItemVariant> domainObjectFactory =
                    new GetManySpecTestItemVariantByIDsFactory();

                return Find(selectionFactory, domainObjectFactory, params_, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SpecTestItemVariant>();
        }
        #endregion
    }
}
