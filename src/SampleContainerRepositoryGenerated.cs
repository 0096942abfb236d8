namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Data.SqlClient;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	/// A repository class for SampleContainer
	/// </summary>
	public sealed partial class SampleContainerRepository 
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SampleContainerRepository"/> class.
		/// </summary>
		/// <param name="databaseName">Name of the database to use.</param>
		public SampleContainerRepository(string databaseName):base(databaseName)
		{
		}

		#region Selection
		/// <summary>
		/// Gets All From SampleContainer
		/// </summary>
		/// <returns>A List of SampleContainer.</returns>	
		public List<SampleContainer> GetAllFromSampleContainer()
		{
			// Declared before the try so the catch block can hand the same factory to
			// HandleSqlException for mapping parameter names.
			ISelectionFactory<NullableIdentity> get_all_from_sample_container_selection_factory =  new GetAllFromSampleContainerSelectionFactory();
			try
			{
				NullableIdentity identity = new NullableIdentity();
				return Find(get_all_from_sample_container_selection_factory, new GetAllFromSampleContainerFactory(), identity, null);
			}
			catch (SqlException e)
			{
				// HandleSqlException always throws, so the return below is never reached after a
				// SqlException.
				HandleSqlException(e, get_all_from_sample_container_selection_factory);
			}
			return new List<SampleContainer>();
		}
		/// <summary>
		/// Gets SampleContainer by SampleContainerID.
		/// </summary>
		/// <returns>A SampleContainer.</returns>
		public SampleContainer GetSampleContainerBySampleContainerID(long SampleContainerIDField)
		{
			ISelectionFactory<long> get_sample_container_by_sample_container_id_selection_factory = new GetSampleContainerBySampleContainerIDSelectionFactory();
			try
			{
				// FindOne's result is returned as is, so any handling of a missing row is left to
				// FindOne.
				return FindOne(get_sample_container_by_sample_container_id_selection_factory, new GetSampleContainerBySampleContainerIDFactory(), SampleContainerIDField, null);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, get_sample_container_by_sample_container_id_selection_factory);
			}
			// Reached only for the compiler, because HandleSqlException never returns normally.
			return new SampleContainer();
		}
		/// <summary>
		/// Searches SampleContainer by the indicated parameters.
		/// </summary>
		/// <returns>A List of SampleContainer.</returns>
		public List<SampleContainer> GetSampleContainerSearch(long? sampleContainerID, long? sampleID, int? containerTypeID, string description, int? statusID, int? storageItemID, int? disposalMethodID, bool? isAllowEarlyDisposal, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetSampleContainerSearchIdentity> get_sample_container_search_selection_factory = new GetSampleContainerSearchSelectionFactory();
			try
			{
				// All filters are nullable and are forwarded unchanged together with the paging
				// and sort values, so how a null filter is treated depends on the factory and the
				// stored procedure.
				GetSampleContainerSearchIdentity identity = new GetSampleContainerSearchIdentity(sampleContainerID, sampleID, containerTypeID, description, statusID, storageItemID, disposalMethodID, isAllowEarlyDisposal, flags, currentPage, pageSize, sortBy);
				return Find(get_sample_container_search_selection_factory, new GetSampleContainerSearchFactory(), identity, null);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, get_sample_container_search_selection_factory);
			}
			return new List<SampleContainer>();
		}
		#endregion
		#region Persistence
		/// <summary>
		/// Add the SampleContainer into database
		/// </summary>
		/// <param name="sampleContainer">The SampleContainer to be persisted.</param>			
		public void Add(SampleContainer sampleContainer)
		{
			SampleContainerInsertFactory factory = new SampleContainerInsertFactory();
			try
			{
				// A SqlException from the insert is translated into a repository exception; any
				// other exception type passes through unchanged.
				Add(factory, sampleContainer, null);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, factory);
			}
		}

		/// <summary>
		/// Removes the SampleContainer.
		/// </summary>
		/// <param name="SampleContainerID">The identity of the SampleContainer.</param>
		public void Remove(long SampleContainerID)
		{
			IDeleteFactory<long> factory = new SampleContainerDeleteFactory();
			try
			{
				// Both this call and the public Remove take a long, but overload resolution still
				// binds here to the base Remove that takes a delete factory, because the argument
				// count differs.
				Remove(factory, SampleContainerID, null);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, factory);
			}
		}

		/// <summary>
		/// Update the SampleContainer into database
		/// </summary>
		/// <param name="sampleContainer">The SampleContainer to be persisted.</param>
		public void Save(SampleContainer sampleContainer)
		{
			SampleContainerUpdateFactory factory = new SampleContainerUpdateFactory();
			try
			{
				Save(factory, sampleContainer, null);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, factory);
			}
		}
		#endregion
		#region XML
		/// <summary>
		/// Processes the many sample container XML.
		/// </summary>
		/// <param name="itemXML">The item XML.</param>
		/// <returns></returns>
		public List<SampleContainer> ProcessManySampleContainerXML(string itemXML, DbTransaction dbTransaction = null)
		{
			ISelectionFactory<string> process_many_sample_container_xml_selection_factory = new ProcessManySampleContainerXMLSelectionFactory();
			try
			{
				// Both branches pass the same arguments except the transaction, and the first one
				// passes null only when dbTransaction is already null, so both behave the same.
				if(dbTransaction == null)
					return Find(process_many_sample_container_xml_selection_factory, new ProcessManySampleContainerXMLFactory(), itemXML, null);
				else
					return Find(process_many_sample_container_xml_selection_factory, new ProcessManySampleContainerXMLFactory(), itemXML, dbTransaction);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, process_many_sample_container_xml_selection_factory);
			}
			return new List<SampleContainer>();
		}
		#endregion
		#region Exception Handling
		/// <summary>
		/// Handles the SQL exception.
		/// </summary>
		/// <param name="ex">The e.</param>
		/// <param name="mapper">The mapper.</param>
		/// <exception cref="BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException"></exception>
		/// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException"></exception>
		/// <exception cref="BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException"></exception>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only error number 50000, the number SQL Server gives to RAISERROR calls with a
			// message string, is mapped by state; every other number falls through to
			// RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch(ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// State 1 indicated validation failure
						// In this scenario, the message will be in the form of "<dbParameter>:<error message>"
						// e.g. RegionCode: Region Code must be unique.
						string[] message = ex.Errors[0].Message.Split(':');
						// The text is split on every colon, so a message whose text itself
						// contains a colon is cut at that colon. A message without any colon makes
						// message[1] throw IndexOutOfRangeException instead of a repository
						// exception.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
					// Any state other than 1 or 2 leaves the switch and ends up as
					// RepositoryFailureException below.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// State 2 indicated concurrency violation
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Every path ends in a throw, which is why the callers' fallback return statements are
			// never reached after a SqlException.
			throw new RepositoryFailureException(ex);
		}
		#endregion
	}
}
