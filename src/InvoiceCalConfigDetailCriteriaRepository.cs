/*
 * Exposes read, insert, delete and update operations for InvoiceCalConfigDetailCriteria on top of
 * the Repository base class. Each public method creates the factory for one stored procedure and
 * hands it to an inherited Find, FindOne, Add, Remove or Save overload. On a SqlException, the
 * same factory is passed as the name mapper to HandleSqlException. Every path of
 * HandleSqlException throws, so a failed call ends in a repository exception rather than a default
 * result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using Generic = BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
    public sealed class InvoiceCalConfigDetailCriteriaRepository : Repository<InvoiceCalConfigDetailCriteria>
    {
        /// <summary>
        /// databaseName is passed unchanged to the Repository base constructor.
        /// </summary>
        public InvoiceCalConfigDetailCriteriaRepository(string databaseName) : base(databaseName) { }

		/// <summary>
		/// Runs the parameterless list query. The selection factory is typed on NullableIdentity,
		/// so an empty instance is created to fill that argument.
		/// </summary>
		public List<InvoiceCalConfigDetailCriteria> GetAllFromInvoiceCalConfigDetailCriteria()
		{
			BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<BraveNor.LIMS.DAL.DataAccess.NullableIdentity> selectionFactory = new GetAllFromInvoiceCalConfigDetailCriteriaSelectionFactory();

			try
			{
				BraveNor.LIMS.DAL.DataAccess.NullableIdentity nullableIdentity = new BraveNor.LIMS.DAL.DataAccess.NullableIdentity();
				return Find(selectionFactory, new GetAllFromInvoiceCalConfigDetailCriteriaFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<InvoiceCalConfigDetailCriteria>();
		}

		/// <summary>
		/// Reuses the GetAll row factory for rows filtered by detail ID, so both queries must
		/// return the columns that factory reads.
		/// </summary>
		public List<InvoiceCalConfigDetailCriteria> GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailID(int invoiceCalConfigDetailID)
		{
			BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<int> selectionFactory = new GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailIDSelectionFactory();

			try
			{
				return Find(selectionFactory, new GetAllFromInvoiceCalConfigDetailCriteriaFactory(), invoiceCalConfigDetailID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<InvoiceCalConfigDetailCriteria>();
		}

		/// <summary>
		/// FindOne yields a single entity for the criteria key, built by the row factory specific
		/// to this lookup.
		/// </summary>
		public InvoiceCalConfigDetailCriteria GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailCriteriaID(int InvoiceCalConfigDetailCriteriaIDField)
		{
			BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<int> selectionFactory = new GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailCriteriaIDSelectionFactory();

			try
			{
				return FindOne(selectionFactory, new GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailCriteriaIDFactory(), InvoiceCalConfigDetailCriteriaIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new InvoiceCalConfigDetailCriteria();
		}


		/// <summary>
		/// Searches by detail ID and location only. Of the nine identity arguments, the second is
		/// the detail ID and the sixth the location, matching the order in
		/// GetInvoiceCalConfigDetailCriteriaSearch below. The rest are null.
		/// </summary>
		public List<InvoiceCalConfigDetailCriteria> GetInvoiceCalConfigDetailCritera(int invoiceCalConfigDetailID, int locationID)
		{
			BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<GetInvoiceCalConfigDetailCriteriaSearchIdentity> selectionFactory = new GetInvoiceCalConfigDetailCriteriaSearchSelectionFactory();
			
			try
			{
				GetInvoiceCalConfigDetailCriteriaSearchIdentity getInvoiceCalConfigDetailCriteriaSearchIdentity
					= new GetInvoiceCalConfigDetailCriteriaSearchIdentity(null,
										                 invoiceCalConfigDetailID,
                                                         null,
                                                         null,
														 null,
                                                         locationID,
										                 null,
										                 null,
										                 null);
				return Find(selectionFactory, new GetInvoiceCalConfigDetailCriteriaSearchFactory(), getInvoiceCalConfigDetailCriteriaSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<InvoiceCalConfigDetailCriteria>();
		}

		/// <summary>
		/// Every filter, paging and sort value is optional and forwarded unchanged in the identity;
		/// no range check happens here.
		/// </summary>
		public List<InvoiceCalConfigDetailCriteria> GetInvoiceCalConfigDetailCriteriaSearch(int? invoiceCalConfigDetailCriteriaID,
                                                                                    	int? invoiceCalConfigDetailID,
                                                                                    	String tableName,
                                                                                    	String fieldName,
                                                                                    	String whereClause,
                                                                                    	int? locationID,
                                                                                    	int? currentPage,
                                                                                    	int? pageSize,
                                                                                    	String sortBy)
		{
			BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<GetInvoiceCalConfigDetailCriteriaSearchIdentity> selectionFactory = new GetInvoiceCalConfigDetailCriteriaSearchSelectionFactory();

			try
			{
				GetInvoiceCalConfigDetailCriteriaSearchIdentity getInvoiceCalConfigDetailCriteriaSearchIdentity
					= new GetInvoiceCalConfigDetailCriteriaSearchIdentity(invoiceCalConfigDetailCriteriaID,
                                                         invoiceCalConfigDetailID,
                                                         tableName,
                                                         fieldName,
                                                         whereClause,
                                                         locationID,
                                                         currentPage,
                                                         pageSize,
                                                         sortBy);
				return Find(selectionFactory, new GetInvoiceCalConfigDetailCriteriaSearchFactory(), getInvoiceCalConfigDetailCriteriaSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<InvoiceCalConfigDetailCriteria>();
		}

		/// <summary>
		/// The insert factory is kept in a local so the same instance can act as the name mapper if
		/// the insert raises a validation error.
		/// </summary>
		public void Add(InvoiceCalConfigDetailCriteria invoiceCalConfigDetailCriteria)
		{
			InvoiceCalConfigDetailCriteriaInsertFactory insertFactory = new InvoiceCalConfigDetailCriteriaInsertFactory();

			try
			{
				this.Add(insertFactory, invoiceCalConfigDetailCriteria);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		/// <summary>
		/// Deletes by key. The delete factory is also the mapper passed to HandleSqlException on
		/// failure.
		/// </summary>
		public void Remove(int InvoiceCalConfigDetailCriteriaID)
		{
			BraveNor.LIMS.DAL.DataAccess.IDeleteFactory<int> deleteFactory = new InvoiceCalConfigDetailCriteriaDeleteFactory();

			try
			{
				this.Remove(deleteFactory, InvoiceCalConfigDetailCriteriaID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		/// <summary>
		/// Mirrors Add: one factory builds the update command and also maps parameter names when an
		/// error occurs.
		/// </summary>
		public void Save(InvoiceCalConfigDetailCriteria invoiceCalConfigDetailCriteria)
		{
            InvoiceCalConfigDetailCriteriaUpdateFactory updateFactory = new InvoiceCalConfigDetailCriteriaUpdateFactory();

			try
			{
				this.Save(updateFactory, invoiceCalConfigDetailCriteria);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// Always throws. A user-raised error is classified by its State, and any other
		/// SqlException becomes a RepositoryFailureException that wraps the original.
		/// </summary>
		private void HandleSqlException(SqlException ex, BraveNor.LIMS.DAL.DataAccess.IDbToBusinessEntityNameMapper mapper)
		{
			// If client-side validation data tier checks fail, 
			// a SqlException is thrown with the Number  
			// set to 50000 and the State set to 1.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The message is split on ':', the part before the first colon is mapped
						// to a property name, and the next part becomes the message. For example,
						// "tableName:Required" becomes a RepositoryValidationException for
						// TableName with the message "Required". Only the first entry in ex.Errors
						// is read, and any text after a second colon is dropped.
						string[] messageParts = ex.Errors[0].Message.Split(':');

						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
					// A concurrency violation keeps the full SQL message and the original
					// exception.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
					// Any other State on a user-raised error is treated as a plain failure.
					default:
						throw new RepositoryFailureException(ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}
	}
}
