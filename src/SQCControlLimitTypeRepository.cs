/*
 * Exposes the SQCControlLimitType data operations. Each public method creates the factories for
 * one stored procedure and passes them to the matching Repository base method. Any SqlException is
 * routed through HandleSqlException. The selection, insert, delete and update factories also act
 * as IDbToBusinessEntityNameMapper, so a validation error raised by a procedure can be reported
 * against the entity property it names.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{ 
	public sealed class SQCControlLimitTypeRepository: Repository<SQCControlLimitType> 
	{
		#region Construction
		public SQCControlLimitTypeRepository(string databaseName): base(databaseName) 
		{
		}
		#endregion
		#region Public Members
		public List<SQCControlLimitType> GetAllFromSQCControlLimitType()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSQCControlLimitTypeSelectionFactory();
			
			try
			{
				NullableIdentity emptyIdentity = new NullableIdentity();
				
				return Find(selectionFactory, new GetAllFromSQCControlLimitTypeFactory(), emptyIdentity);
			}
			catch (SqlException exception) 
			{
				// HandleSqlException ends in a throw on every path, so this catch never falls
				// through. The empty list below exists only because C# requires a value on every
				// path out of the method.
				HandleSqlException(exception, selectionFactory);
			}
			
			return new List<SQCControlLimitType>();
		}
		public SQCControlLimitType GetSQCControlLimitTypeBySQCControlLimitTypeID(int SQCControlLimitTypeIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetSQCControlLimitTypeBySQCControlLimitTypeIDSelectionFactory();
			
			try
			{
				return FindOne(selectionFactory, new GetSQCControlLimitTypeBySQCControlLimitTypeIDFactory(), SQCControlLimitTypeIDField);
			}
			catch (SqlException exception) 
			{
				HandleSqlException(exception, selectionFactory);
			}
			
			// Reached only if no exception escapes the catch, which HandleSqlException never
			// allows.
			return new SQCControlLimitType();
		}
		public List<SQCControlLimitType> GetSQCControlLimitTypeSearch(int? sQCControlLimitTypeID, string name, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetSQCControlLimitTypeSearchIdentity> selectionFactory = new GetSQCControlLimitTypeSearchSelectionFactory();
			
			try
			{
				GetSQCControlLimitTypeSearchIdentity inputIdentity = new GetSQCControlLimitTypeSearchIdentity(sQCControlLimitTypeID, name, flags, currentPage, pageSize, sortBy);
				
				return Find(selectionFactory, new GetSQCControlLimitTypeSearchFactory(), inputIdentity);
			}
			catch (SqlException exception) 
			{
				HandleSqlException(exception, selectionFactory);
			}
			
			return new List<SQCControlLimitType>();
		}
		public void Add(SQCControlLimitType sQCControlLimitType)
		{
			var factory = new SQCControlLimitTypeInsertFactory();
			
			try
			{
				base.Add(factory, sQCControlLimitType);
			}
			catch (SqlException exception) 
			{
				HandleSqlException(exception, factory);
			}
		}
		public void Remove(int SQCControlLimitTypeID)
		{
			IDeleteFactory<int> factory = new SQCControlLimitTypeDeleteFactory();
			
			try
			{
				base.Remove(factory, SQCControlLimitTypeID);
			}
			catch (SqlException exception) 
			{
				HandleSqlException(exception, factory);
			}
		}
		public void Save(SQCControlLimitType sQCControlLimitType)
		{
			var factory = new SQCControlLimitTypeUpdateFactory();
			
			try
			{
				base.Save(factory, sQCControlLimitType);
			}
			catch (SqlException exception) 
			{
				HandleSqlException(exception, factory);
			}
		}
		public List<SQCControlLimitType> ProcessManySQCControlLimitTypeXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManySQCControlLimitTypeXMLSelectionFactory();
			
			try
			{
				// The XML string itself serves as the selection identity and becomes the
				// procedure's only parameter.
				return Find(selectionFactory, new ProcessManySQCControlLimitTypeXMLFactory(), itemXML);
			}
			catch (SqlException exception) 
			{
				HandleSqlException(exception, selectionFactory);
			}
			
			return new List<SQCControlLimitType>();
		}
		#endregion
		#region Private Functions
		/// <summary>
		/// Converts a SqlException into a repository exception and always throws. Only a
		/// user-raised error whose State is 1 or 2 gets special treatment. Any other error number
		/// or state ends in RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				const byte ValidationState = 1;
				const byte ConcurrencyViolationState = 2;
				
				switch(ex.State) 
				{
					case ValidationState:
						// A validation message must have the form "parameter:text". For "name:Name
						// is required", the mapper turns "name" into "Name", and "Name is
						// required" is passed along with it. Only the first error is read, and
						// only the first two colon-separated parts are used.
						string[] paramNameMessage = ex.Errors[0].Message.Split(':');
                        
						// If the mapper does not know the parameter name, the mapper's own
						// ArgumentException is thrown instead of the validation exception.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(paramNameMessage[0]), paramNameMessage[1], ex);
					case ConcurrencyViolationState:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			
			throw new RepositoryFailureException(ex);
		}
		#endregion
		
	}
}
