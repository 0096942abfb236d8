/*
 * Public entry point for reading and writing contract invoice calculations. Each method creates a
 * fresh selection, insert, update or delete factory and passes it to the matching generic method
 * of the Repository base class. On a SqlException it hands that same factory to HandleSqlException
 * as the name mapper. HandleSqlException ends in a throw on every path, so a SQL Server error
 * reaches the caller as a validation, concurrency or general repository exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
	[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "DataAccess code-gen doesn't currently null check parameters.")]
	public sealed class ContractInvoiceCalculationRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation>
	{
		/// <summary>
		/// databaseName is handed unchanged to the base Repository.
		/// </summary>
		public ContractInvoiceCalculationRepository(string databaseName)
			: base(databaseName)
		{
		}
		
		/// <summary>
		/// Runs the parameterless GetAll procedure. The empty NullableIdentity only fills the
		/// identity argument that the generic Find requires, and
		/// GetAllFromContractInvoiceCalculationFactory builds one entity per row.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation> GetAllFromContractInvoiceCalculation()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromContractInvoiceCalculationSelectionFactory();
			try
			{
				NullableIdentity nullId = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromContractInvoiceCalculationFactory(), nullId);
			}
			catch(SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}
			return new List<BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation>();
		}

		/// <summary>
		/// Looks up one record through FindOne, using the ID itself as the selection identity.
		/// GetContractInvoiceCalculationByContractInvoiceCalculationIDFactory turns the row into an
		/// entity.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation GetContractInvoiceCalculationByContractInvoiceCalculationID(int ContractInvoiceCalculationIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetContractInvoiceCalculationByContractInvoiceCalculationIDSelectionFactory();
			try
			{
				return FindOne(selectionFactory, new GetContractInvoiceCalculationByContractInvoiceCalculationIDFactory(), ContractInvoiceCalculationIDField);
			}
			catch(SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}
			return new BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation();
		}

		/// <summary>
		/// All filters and paging values are packed into one
		/// GetContractInvoiceCalculationSearchIdentity because the selection factory takes a single
		/// identity argument. Null arguments are stored as null and sent on unchanged. The rows are
		/// read by GetContractInvoiceCalculationSearchFactory, which also fills RCount.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation> GetContractInvoiceCalculationSearch(int? contractInvoiceCalculationID, int? contractID, int? workTypeID, int? costItemCategoryID, int? invoiceCalcConfigDetailID, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetContractInvoiceCalculationSearchIdentity> selectionFactory = new GetContractInvoiceCalculationSearchSelectionFactory();
			try
			{
				GetContractInvoiceCalculationSearchIdentity getContractInvoiceCalculationSearchIdentity = new GetContractInvoiceCalculationSearchIdentity(contractInvoiceCalculationID, contractID, workTypeID, costItemCategoryID, invoiceCalcConfigDetailID, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetContractInvoiceCalculationSearchFactory(), getContractInvoiceCalculationSearchIdentity);
			}
			catch(SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}
			return new List<BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation>();
		}

		/// <summary>
		/// Inserts through ContractInvoiceCalculationInsertFactory. Its SetNewID writes the
		/// generated ID onto the entity object it is given, which is the one passed in here.
		/// </summary>
		public void Add(BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation contractInvoiceCalculation)
		{
			var factory = new ContractInvoiceCalculationInsertFactory();
			try
			{
				Add(factory, contractInvoiceCalculation);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Deletes by ID through ContractInvoiceCalculationDeleteFactory. A validation error can
		/// only be mapped when it names the Pascal-cased "ContractInvoiceCalculationID".
		/// </summary>
		public void Remove(int ContractInvoiceCalculationID)
		{
			IDeleteFactory<int> factory = new ContractInvoiceCalculationDeleteFactory();
			try
			{
				Remove<int>(factory, ContractInvoiceCalculationID);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Updates through ContractInvoiceCalculationUpdateFactory, which sends every column,
		/// including the ID that identifies the row, so the entity must already carry that ID.
		/// </summary>
		public void Save(BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation contractInvoiceCalculation)
		{
			var factory = new ContractInvoiceCalculationUpdateFactory();
			try
			{
				Save(factory, contractInvoiceCalculation);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Converts a SqlException into a repository exception and never returns normally. Only a
		/// user-raised error with the validation or concurrency state gets special handling; every
		/// other error number or state falls through to RepositoryFailureException, which wraps the
		/// original.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "This method looks at all potential SqlExceptions in a small scope.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "mapper is assumed to be non-null when nextException is false because otherwise the chain would have short-circuited earlier.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "mapper is assumed to be non-null when nextException is false because otherwise the chain would have short-circuited earlier.")]
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
				switch (ex.Number)   
				{
					case SQLServer.ErrorCodes.SqlUserRaisedError:
						// The error state carries the meaning for user-raised errors; any state
						// other than the two below leaves the inner switch and reaches the general
						// failure.
						switch (ex.State)
						{
							case SQLServer.ErrorCodes.ValidationError:
								// Only the first error in the collection is inspected. Its message
								// is split on ':', with the text before the first colon taken as a
								// database parameter name and the text after it as the message.
								// For example, "contractID:required" with the insert factory gives
								// property "ContractID" and text "required". For "a:b:c", only "b"
								// is kept as the text.
								string[] errorText = ex.Errors[0].Message.Split(':');
								// The mapper must know the parameter name; otherwise its
								// ArgumentException propagates in place of the validation
								// exception. The GetAll selection factory's mapper throws for
								// every name.
								throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorText[0]), errorText[1], ex);
							case SQLServer.ErrorCodes.ConcurrencyViolationError:
								// A concurrency state keeps the full SQL message and wraps the
								// original exception.
								throw new ConcurrencyViolationException(ex.Message, ex);
						}
						break;
				}
			// Reached for any error number other than the user-raised one and for user-raised
			// errors with an unhandled state.
			throw new RepositoryFailureException(ex);
		}
		/// <summary>
		/// Sends the XML string as the selection identity through
		/// InsertManyContractInvoiceCalculationXMLSelectionFactory.
		/// InsertManyContractInvoiceCalculationFactory then builds one entity from each returned
		/// row.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation> InsertManySamplesJobCrossStandardCalculationXML(string objectsXML)
		{
			ISelectionFactory<string> selectionFactory = new InsertManyContractInvoiceCalculationXMLSelectionFactory();
			try
			{
			return Find(selectionFactory, new InsertManyContractInvoiceCalculationFactory(), objectsXML);
			}
			catch(SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}
			return new List<BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation>();
		}
	}
}
