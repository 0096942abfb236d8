/*
 * Gives the rest of the program SubContract reads and writes, each one a call to the base
 * Repository with the matching factories. A read passes one factory that builds the
 * stored-procedure command and one that turns result rows into SubContract objects; a write passes
 * a single insert, update or delete factory. Every public method catches only SqlException and
 * hands it, together with the factory that built the command, to HandleSqlException, which throws
 * on every path. Other exceptions pass through unchanged. The database is chosen once, by name,
 * when the repository is constructed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Security.Permissions;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Repository to provide access to SubContract objects.
	/// </summary>
	public sealed class SubContractRepository : Repository<SubContract>
	{
		#region Construction
		/// <summary>
		/// Constructor to establish database for database operations.
		/// </summary>
		/// <param name="databaseName">The database on which to carry out data operations.</param>
		public SubContractRepository(string databaseName)
			: base(databaseName)
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// The selection takes no filter, so a new NullableIdentity is passed as the key the base
		/// Find expects.
		/// </summary>
		public List<SubContract> GetAllFromSubContract()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSubContractSelectionFactory();

			try
            {
				NullableIdentity domainID = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromSubContractFactory(), domainID, null);
            }
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

            // This return is not reached after an exception, since HandleSqlException throws on
            // every path; the compiler still requires a return after the catch. The same holds for
            // the fallback returns below.
            return new List<SubContract>();
        }

        public SubContract GetSubContractBySubContractID(long SubContractIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetSubContractBySubContractIDSelectionFactory();

			try
            {
                return FindOne(selectionFactory, new GetSubContractBySubContractIDFactory(), SubContractIDField, null);
            }
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new SubContract();
        }
        public List<SubContract> GetManySubContractBySubContractIDs(string iDs)
		{
			ISelectionFactory<string> selectionFactory = new GetManySubContractBySubContractIDsSelectionFactory();

			try
			{
				// Rows are built with the same factory as the single-ID lookup, so this procedure
				// must return the columns that factory reads. The IDs travel as one string.
				return Find(selectionFactory, new GetSubContractBySubContractIDFactory(), iDs, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<SubContract>();
		}

        public List<SubContract> GetSubContractSearch(long? subContractID, string subContractNumber, string type, string belongsTo, long? recordID, DateTime? subContractDate, bool? overtime, short? divisionID, int? locationID, int? currentPage, int? pageSize, string sortBy, string customer, string reason, string clientSampleNumber, string jobName, int? productID, int? schemeID, DateTime? createdOnFrom, DateTime? createdOnTo)
        {
            ISelectionFactory<GetSubContractSearchIdentity> selectionFactory = new GetSubContractSearchSelectionFactory();

			try
            {
                // The identity gathers every search criterion, paging (currentPage, pageSize) and
                // sortBy included. GetSubContractSearchSelectionFactory sends each one as a
                // parameter, null ones too.
                GetSubContractSearchIdentity domainID = new GetSubContractSearchIdentity(subContractID, subContractNumber, type, belongsTo, recordID, subContractDate, overtime, divisionID, locationID, currentPage, pageSize, sortBy, customer, reason, clientSampleNumber, jobName, productID, schemeID, createdOnFrom, createdOnTo);
                return Find(selectionFactory, new GetSubContractSearchFactory(), domainID, null);
            }
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

            return new List<SubContract>();
        }


		/// <summary>
		/// Adds the specified SubContract.
		/// </summary>
		/// <param name="subContract"></param>
		public void Add(SubContract subContract)
		{
			SubContractInsertFactory insertFactory = new SubContractInsertFactory();
			try
			{
				// The base Add is given the insert factory, which both builds the command and
				// provides SetNewID for the generated key.
				Add(insertFactory, subContract, null);				
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

        public void Remove(long SubContractID)
        {
            IDeleteFactory<long> deleteFactory = new SubContractDeleteFactory();

			try
            {							
				Remove(deleteFactory, SubContractID, null);
            }
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}
        public List<SubContract> UpdateSubContractsXML(string specsXML)
		{
			ISelectionFactory<string> selectionFactory = new SubContractUpdateXMLFactory();

			try
			{
				// Though named as an update, this goes through Find: the procedure's result rows
				// are each turned into a SubContract by UpdateManySubContractsFactory.
				return Find(selectionFactory, new UpdateManySubContractsFactory(), specsXML, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<SubContract>();
		}

		public void Save(SubContract subContract)
		{
			SubContractUpdateFactory updateFactory = new SubContractUpdateFactory();

			try
			{
				Save(updateFactory, subContract, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

        public List<SubContract> ProcessManySubContractXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManySubContractXMLSelectionFactory();

			try
			{
				return Find(selectionFactory, new ProcessManySubContractXMLFactory(), itemXML, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<SubContract>();
		}
		#endregion

		#region Private Methods
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors with one of the two States below are translated specially.
			// Any other SqlException, including a user-raised one with another State, becomes a
			// RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				// Validation error
				if (ex.State == SQLServer.ErrorCodes.ValidationError)
				{
					// The first error's message must have the form "parameter:text". With the
					// insert factory as mapper, "remark:Too long" yields property "Remark" and
					// message "Too long". Without a colon, index 1 is out of range and an
					// IndexOutOfRangeException is thrown. With extra colons, only the text up to
					// the second colon is kept.
					string[] exceptionDetailParts = ex.Errors[0].Message.Split(':');
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exceptionDetailParts[0]), exceptionDetailParts[1], ex);
				}

				// Concurrency violation.
				if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
				{
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}
		#endregion
	}
}
