using System;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

/// <summary>
/// Group of QC Samples. 
/// </summary>
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Repository for QC sample groups; each method wraps one stored procedure and converts
	/// SqlException into repository exceptions.
	/// </summary>
	public sealed class SQCGroupRepository : Repository<SQCGroup>
	{
		#region Construction

		public SQCGroupRepository(string databaseName)
			: base(databaseName)
		{
		}
		#endregion

		#region File Repository Members
		/// <summary>
		/// Get all from SQCGroup
		/// </summary>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="RepositoryValidationException"></exception>
		/// <exception cref="RepositoryRecordNotFoundException"></exception>
		/// <exception cref="ConcurrencyViolationException"></exception>
		/// <exception cref="RepositoryFailureException"></exception>
		public List<SQCGroup> GetAllFromSQCGroup()
		{
			ISelectionFactory<NullableIdentity> selFactory = new GetAllFromSQCGroupSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// The identity is empty because the procedure takes no parameters; it exists only
				// to satisfy the generic Find signature.
				return Find<NullableIdentity>(selFactory, new GetAllFromSQCGroupFactory(), nullableIdentity, null);
			}
			catch (SqlException ex)
			{
				// HandleSqlException always throws, so the return after the catch is never reached
				// after an error.
				HandleSqlException(ex, selFactory);
			}
			return new List<SQCGroup>();
		}
		/// <summary>
		/// Get SQCGroup 
		/// </summary>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="RepositoryValidationException"></exception>
		/// <exception cref="RepositoryRecordNotFoundException"></exception>
		/// <exception cref="ConcurrencyViolationException"></exception>
		/// <exception cref="RepositoryFailureException"></exception>
		public SQCGroup GetSQCGroupBySQCGroupID(long SQCGroupIDField)
		{
			ISelectionFactory<long> selFactory = new GetSQCGroupBySQCGroupIDSelectionFactory();
			try
			{
				return FindOne<long>(selFactory, new GetSQCGroupBySQCGroupIDFactory(), SQCGroupIDField, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selFactory);
			}
			// Not reached on error because the handler always throws; an empty SQCGroup is
			// returned only to satisfy the compiler.
			return new SQCGroup();
		}
		/// <summary>
		/// Gets a filtered list of SQC Group(s).
		/// </summary>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="RepositoryValidationException"></exception>
		/// <exception cref="RepositoryRecordNotFoundException"></exception>
		/// <exception cref="ConcurrencyViolationException"></exception>
		/// <exception cref="RepositoryFailureException"></exception>
		public List<SQCGroup> GetSQCGroupSearch(long? sQCGroupID, string groupName, int? groupTypeID, string belongsTo, string recordID, int? sequence, int? locationID, short? divisionID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetSQCGroupSearchIdentity> selFactory = new GetSQCGroupSearchSelectionFactory();
			try
			{
				// All filters and paging values are passed through unchanged; nulls are left to
				// the procedure.
				GetSQCGroupSearchIdentity aGetSQCGroupSearchIdentity = new GetSQCGroupSearchIdentity(sQCGroupID, groupName, groupTypeID, belongsTo, recordID, sequence, locationID, divisionID, active, flags, currentPage, pageSize, sortBy);
				return Find<GetSQCGroupSearchIdentity>(selFactory, new GetSQCGroupSearchFactory(), aGetSQCGroupSearchIdentity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selFactory);
			}
			return new List<SQCGroup>();
		}
		/// <summary>
		/// Add SQCGroup 
		/// </summary>
		/// <param name="SQCGroup">The SQCGroup.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="RepositoryValidationException"></exception>
		/// <exception cref="RepositoryRecordNotFoundException"></exception>
		/// <exception cref="ConcurrencyViolationException"></exception>
		/// <exception cref="RepositoryFailureException"></exception>
		public void Add(SQCGroup sQCGroup)
		{
			SQCGroupInsertFactory insFactory = new SQCGroupInsertFactory();
			try
			{
				// The base Add runs the command and then the factory's SetNewID, so the passed
				// entity receives its new key.
				Add(insFactory, sQCGroup, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insFactory);
			}
		}
		/// <summary>
		/// Remove SQCGroup 
		/// </summary>
		/// <param name="SQCGroupID">The SQCGroupID.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="RepositoryValidationException"></exception>
		/// <exception cref="RepositoryRecordNotFoundException"></exception>
		/// <exception cref="ConcurrencyViolationException"></exception>
		/// <exception cref="RepositoryFailureException"></exception>
		public void Remove(long SQCGroupID)
		{
			IDeleteFactory<long> delFactory = new SQCGroupDeleteFactory();
			try
			{
				Remove<long>(delFactory, SQCGroupID, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, delFactory);
			}
		}
		/// <summary>
		/// Save SQCGroup 
		/// </summary>
		/// <param name="SQCGroup">The SQCGroup.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="RepositoryValidationException"></exception>
		/// <exception cref="RepositoryRecordNotFoundException"></exception>
		/// <exception cref="ConcurrencyViolationException"></exception>
		/// <exception cref="RepositoryFailureException"></exception>
		public void Save(SQCGroup sQCGroup)
		{
			SQCGroupUpdateFactory updFactory = new SQCGroupUpdateFactory();
			try
			{
				// The factory sends every field, so fields left null on the entity are written as
				// null, not kept.
				Save(updFactory, sQCGroup, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updFactory);
			}
		}
		/// <summary>
		/// Process Many SQCGroup passed as xml
		/// </summary>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="RepositoryValidationException"></exception>
		/// <exception cref="RepositoryRecordNotFoundException"></exception>
		/// <exception cref="ConcurrencyViolationException"></exception>
		/// <exception cref="RepositoryFailureException"></exception>
		public List<SQCGroup> ProcessManySQCGroupXML(string itemXML)
		{
			ISelectionFactory<string> selFactory = new ProcessManySQCGroupXMLSelectionFactory();
			try
			{
				// Returns the rows the procedure sends back after processing, read by the bulk row
				// factory.
				return Find<string>(selFactory, new ProcessManySQCGroupXMLFactory(), itemXML, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selFactory);
			}
			return new List<SQCGroup>();
		}

		/// <summary>
		/// Error number 50000 is what SQL Server gives a message raised without a custom number;
		/// State tells the kind: 1 for a business rule, 2 for concurrency.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					//Business Rule Violation
					case SQLServer.ErrorCodes.ValidationError:
						char[] s = { ':' };
						// A state 1 message must be "parameterName:text"; a message with no colon
						// makes message[1] throw IndexOutOfRange, and any extra colons cut the
						// text short.
						string[] message = ex.Errors[0].Message.Split(s);
						// The parameter name is mapped to a property; an unknown name makes the
						// mapper throw ArgumentException instead of the validation exception.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
					//Concurrency Violation
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
					default:
						// Any other state falls through to the general failure below.
						break;
				}
			}
			//An unknown exception. This could be ex - such as an Arithmetic exception.
			throw new RepositoryFailureException(ex);
		}
		#endregion
	}
}
