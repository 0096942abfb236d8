/*
 * Offers ContractSample reads and writes against a named database. Each operation is paired with
 * its stored-procedure factories and handed to the inherited Repository<ContractSample> helpers
 * Find, FindOne, Add, Remove and Save. Every public method catches SqlException and passes it,
 * together with its factory acting as name mapper, to HandleSqlException, which always throws. The
 * return statements after each catch block are therefore never reached at run time; they are there
 * because the language requires every path to return a value.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ContractSampleRepository : Repository<ContractSample>
    {
		/// <summary>
		/// The database name goes unchanged to the base Repository constructor.
		/// </summary>
		public ContractSampleRepository(string databaseName)
            : base(databaseName)
        {
        }

        public List<ContractSample> GetAllFromContractSample()
        {
			// Declared outside the try block so the catch clause can pass it to HandleSqlException
			// as the name mapper; the same pattern repeats in every method below.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromContractSampleSelectionFactory();
			try
			{
				// GetAllFromContractSample takes no arguments, so an empty NullableIdentity
				// satisfies the selection-factory signature and is ignored by it.
				var identity =  new NullableIdentity();
				return Find(selectionFactory, new GetAllFromContractSampleFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ContractSample>();
        }

		public ContractSample GetContractSampleByContractSampleID(int ContractSampleIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetContractSampleByContractSampleIDSelectionFactory();
			try
			{
				return FindOne(selectionFactory, new GetContractSampleByContractSampleIDFactory(), ContractSampleIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new ContractSample();
		}

		/// <summary>
		/// The fifteen filter and paging arguments are bundled into one
		/// GetContractSampleSearchIdentity because the selection factory accepts a single argument.
		/// Argument order must match that constructor's order exactly.
		/// </summary>
		public List<ContractSample> GetContractSampleSearch(System.Nullable<int> contractSampleID,System.Nullable<int> contractID,System.Nullable<int> productID,System.Nullable<int> productGradeID,string clientSampleNo,string description,System.Nullable<int> samplingPointID,System.Nullable<int> sampleTypeID,string source,string sampleMethod,string accreditation,System.Nullable<int> flags,System.Nullable<int> currentPage ,System.Nullable<int> pageSize,string sortBy)
		{
			ISelectionFactory<GetContractSampleSearchIdentity> selectionFactory = new GetContractSampleSearchSelectionFactory();
			try
			{
				var identity =  new GetContractSampleSearchIdentity(contractSampleID, contractID, productID, productGradeID, clientSampleNo, description, samplingPointID, sampleTypeID, source, sampleMethod, accreditation, flags, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetContractSampleSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ContractSample>();
		}

		public void Add(ContractSample contractSample)
        {
			ContractSampleInsertFactory insertFactory = new ContractSampleInsertFactory();
			try
			{
				Add(insertFactory, contractSample);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
        }

        public void Remove(int ContractSampleID)
        {
			IDeleteFactory<int> deleteFactory = new ContractSampleDeleteFactory();
			try
			{
				Remove(deleteFactory, ContractSampleID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
        }

        public void Save(ContractSample contractSample)
        {
			ContractSampleUpdateFactory updateFactory = new ContractSampleUpdateFactory();
			try
			{
				Save(updateFactory, contractSample);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
        }

		/// <summary>
		/// The raw XML string itself is the selection argument; the list holds whatever rows the
		/// procedure returns, each built by ProcessManyContractSampleXMLFactory.
		/// </summary>
		public List<ContractSample> ProcessManyContractSampleXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyContractSampleXMLSelectionFactory();
			try
			{
				return Find(selectionFactory, new ProcessManyContractSampleXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<ContractSample>();
		}

		/// <summary>
		/// Validation and concurrency errors are recognised only when ex.Number is the user-raised
		/// error code; ex.State then picks the kind. A validation message is split on ':' and
		/// parsed as parameter name, then text: "clientSampleNo:Required" becomes
		/// RepositoryValidationException("ClientSampleNo", "Required", ex). Text after a second
		/// colon is dropped. A message with no colon makes tokens[1] throw
		/// IndexOutOfRangeException, and an unmapped name makes the mapper throw ArgumentException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // Validation
                    case SQLServer.ErrorCodes.ValidationError:
                        String[] tokens = ex.Errors[0].Message.Split(new Char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);

                    // Concurrency
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for any other error number, or a user-raised error whose state matches
            // neither case; the SqlException is wrapped as the inner cause.
            throw new RepositoryFailureException(ex);
        }
    }
}
