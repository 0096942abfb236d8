/*
 * Exposes SampleTemplateConfigurationDisplayElementSymbol records through list, by-key, search,
 * insert, delete and update methods. Each method creates the matching command factory outside its
 * try block, passes it to the base Repository method together with a null final argument, and
 * sends any SqlException to HandleSqlException along with that factory, which also serves as the
 * name mapper. HandleSqlException throws on every path, so a database error reaches the caller as
 * a repository exception and never as the empty fallback result.
 */
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
		/// <summary>
	/// Repository class for SampleTemplateConfigurationDisplayElementSymbol business entities.
	/// </summary>
	public sealed class SampleTemplateConfigurationDisplayElementSymbolRepository : Repository<BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol>
	{
		/// <summary>
		/// The database name is passed unchanged to the base Repository constructor, which keeps it
		/// for later calls.
		/// </summary>
		public SampleTemplateConfigurationDisplayElementSymbolRepository(string databaseName) : base(databaseName)
		{
		}
		
		/// <summary>
		/// Gets all SampleTemplateConfigurationDisplayElementSymbols.
		/// </summary>
		/// <returns>The collection of SampleTemplateConfigurationDisplayElementSymbols.</returns>
		public List<BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol> GetAllFromSampleTemplateConfigurationDisplayElementSymbol()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSampleTemplateConfigurationDisplayElementSymbolSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// The NullableIdentity is only a placeholder criterion; the selection factory does
				// not read it.
				return Find(selectionFactory, new GetAllFromSampleTemplateConfigurationDisplayElementSymbolFactory(), nullableIdentity , null);
			}
			catch (SqlException ex)
			{
				// This call always throws, so the empty list below is never returned after a
				// database error.
				HandleSqlException(ex, selectionFactory);
			}
			// The compiler requires this return because it cannot see that HandleSqlException
			// always throws.
			return new List<BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol>();
		}
		/// <summary>
		/// Gets the SampleTemplateConfigurationDisplayElementSymbol.
		/// </summary>
		/// <returns>The SampleTemplateConfigurationDisplayElementSymbol.</returns>
		public BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol GetSampleTemplateConfigurationDisplayElementSymbolBySampleTemplateConfigurationDisplayElementSymbolID(int SampleTemplateConfigurationDisplayElementSymbolIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetSampleTemplateConfigurationDisplayElementSymbolBySampleTemplateConfigurationDisplayElementSymbolIDSelectionFactory();
			try
			{
				// The key given by the caller is passed straight through as the selection
				// criterion for the single-row procedure.
				return FindOne(selectionFactory, new GetSampleTemplateConfigurationDisplayElementSymbolBySampleTemplateConfigurationDisplayElementSymbolIDFactory(), SampleTemplateConfigurationDisplayElementSymbolIDField , null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// Reached only as the compiler's required return; a SqlException is rethrown as a
			// repository exception before this line.
			return new BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol();
		}
		/// <summary>
		/// Search the SampleTemplateConfigurationDisplayElementSymbols.
		/// </summary>
		/// <returns>The SampleTemplateConfigurationDisplayElementSymbols.</returns>
		public List<BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol> GetSampleTemplateConfigurationDisplayElementSymbolSearch(int? sampleTemplateConfigurationDisplayElementSymbolID, long? sampleTemplateConfigurationDisplayID, string elementSymbol, int? locationID, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetSampleTemplateConfigurationDisplayElementSymbolSearchIdentity> selectionFactory = new GetSampleTemplateConfigurationDisplayElementSymbolSearchSelectionFactory();
			try
			{
				// All eight filter, paging and sort arguments go into one identity object
				// unchanged, nulls included.
				GetSampleTemplateConfigurationDisplayElementSymbolSearchIdentity getSampleTemplateConfigurationDisplayElementSymbolSearchIdentity = new GetSampleTemplateConfigurationDisplayElementSymbolSearchIdentity(sampleTemplateConfigurationDisplayElementSymbolID, sampleTemplateConfigurationDisplayID, elementSymbol, locationID, active, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetSampleTemplateConfigurationDisplayElementSymbolSearchFactory(), getSampleTemplateConfigurationDisplayElementSymbolSearchIdentity , null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol>();
		}
		/// <summary>
		/// Insert a SampleTemplateConfigurationDisplayElementSymbol. 
		/// </summary>
		/// <param name="sampleTemplateConfigurationDisplayElementSymbol"></param>
		public void Add(BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol)
		{
			SampleTemplateConfigurationDisplayElementSymbolInsertFactory insertFactory = new SampleTemplateConfigurationDisplayElementSymbolInsertFactory();
			try
			{
				// The insert factory is also the mapper HandleSqlException uses to name the
				// property in a validation error.
				Add(insertFactory, sampleTemplateConfigurationDisplayElementSymbol , null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}
		/// <summary>
		/// Delete a SampleTemplateConfigurationDisplayElementSymbol. 
		/// </summary>
		/// <param name="SampleTemplateConfigurationDisplayElementSymbolID"></param>
		public void Remove(int SampleTemplateConfigurationDisplayElementSymbolID)
		{
			// Deletion is by the 32-bit key, matching the key type used by the by-key lookup.
			IDeleteFactory<int> deleteFactory = new SampleTemplateConfigurationDisplayElementSymbolDeleteFactory();
			try
			{
				Remove(deleteFactory, SampleTemplateConfigurationDisplayElementSymbolID , null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}
		/// <summary>
		/// Save changes to a SampleTemplateConfigurationDisplayElementSymbol. 
		/// </summary>
		/// <param name="sampleTemplateConfigurationDisplayElementSymbol"></param>
		public void Save(BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol)
		{
			// The update factory serves as both the command builder and the mapper for validation
			// errors.
			SampleTemplateConfigurationDisplayElementSymbolUpdateFactory updateFactory = new SampleTemplateConfigurationDisplayElementSymbolUpdateFactory();
			try
			{
				Save(updateFactory, sampleTemplateConfigurationDisplayElementSymbol , null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// Translates a SqlException into a repository exception and throws on every path, like the
		/// handler in SampleSpecRepository.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch(ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// Unlike the SampleSpec handler, the message is split only for validation
						// errors. A message of the form parameter:text yields the parameter name
						// at index 0 and the text at index 1.
						string [] args = ex.Errors[0].Message.Split(':');
						// A message without a colon has no index 1 and throws
						// IndexOutOfRangeException. A parameter name unknown to the mapper throws
						// ArgumentException instead of the validation exception.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(args[0]), args[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Any other error number or state ends here, wrapped as RepositoryFailureException.
			throw new RepositoryFailureException(ex);
		}
	}
}
