/*
 * Exposes release-note reads and writes on top of the generic Repository<ReleaseNote> base. Each
 * public method hands a command-building factory to a base Find, FindOne, Add, Remove or Save
 * call; read methods also hand over a row mapper. Any SqlException is routed through
 * HandleSqlException, with that factory acting as the name mapper. The handler throws on every
 * path, so the fallback returns after the catch blocks are never reached.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class ReleaseNoteRepository : Repository<ReleaseNote>
	{
		/// <summary>
		/// databaseName is handed unchanged to the base constructor.
		/// </summary>
		public ReleaseNoteRepository(string databaseName)
			:
			base (databaseName)
		{
		}
		public List<ReleaseNote> GetAllFromReleaseNote()
		{
			// The factory is created before the try block so the catch block can pass it to
			// HandleSqlException as the mapper. Because this factory maps no names, a validation
			// error from this query ends in ArgumentException.
			ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromReleaseNoteSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// NullableIdentity is only a carrier argument; the selection factory ignores it.
				return this.Find<NullableIdentity>(selectFactory, new GetAllFromReleaseNoteFactory(), nullableIdentity);
			} 
			catch(SqlException sqlException)
			{
				HandleSqlException(sqlException, selectFactory);
			}
			return new List<ReleaseNote>();
		}
		public ReleaseNote GetReleaseNoteByReleaseNoteID(int ReleaseNoteIDField)
		{
			ISelectionFactory<int> selectFactory = new GetReleaseNoteByReleaseNoteIDSelectionFactory();
			try
			{
				return this.FindOne<int>(selectFactory, new GetReleaseNoteByReleaseNoteIDFactory(), ReleaseNoteIDField);
			} 
			catch(SqlException sqlException)
			{
				HandleSqlException(sqlException, selectFactory);
			}
			return new ReleaseNote();
		}
		public List<ReleaseNote> GetReleaseNoteSearch(System.Nullable<System.Int32> releaseNoteID, System.String versionNo, System.String description, System.Nullable<System.DateTime> releasedOn, System.String releasedBy, System.Byte[] releaseNotes, System.String releaseNotesFileName, System.Nullable<System.Int32> flags, System.Nullable<System.DateTime> createdOn, System.String createdBy, System.Nullable<System.DateTime> lastUpdatedOn, System.String lastUpdatedBy, System.Nullable<System.Int32> currentPage, System.Nullable<System.Int32> pageSize, System.String sortBy)
		{
			ISelectionFactory<GetReleaseNoteSearchIdentity> selectFactory = new GetReleaseNoteSearchSelectionFactory();
			try
			{
				// All fifteen arguments are packed into one identity object, so the generic
				// Find<T> can carry them as a single value.
				GetReleaseNoteSearchIdentity getReleaseNoteSearchIdentity = new GetReleaseNoteSearchIdentity(releaseNoteID, versionNo, description, releasedOn, releasedBy, releaseNotes, releaseNotesFileName, flags, createdOn, createdBy, lastUpdatedOn, lastUpdatedBy, currentPage, pageSize, sortBy);
				return this.Find<GetReleaseNoteSearchIdentity>(selectFactory, new GetReleaseNoteSearchFactory(), getReleaseNoteSearchIdentity);
			} 
			catch(SqlException sqlException)
			{
				HandleSqlException(sqlException, selectFactory);
			}
			return new List<ReleaseNote>();
		}
		public void Add(ReleaseNote releaseNote)
		{
			ReleaseNoteInsertFactory insertFactory = new ReleaseNoteInsertFactory();
			try
			{
				// This calls the base Add with the factory. ReleaseNoteInsertFactory builds the
				// command and has a SetNewID step for writing the generated ID back onto
				// releaseNote.
				Add(insertFactory, releaseNote);
			} 
			catch(SqlException sqlException)
			{
				HandleSqlException(sqlException, insertFactory);
			}
		}
		public void Remove(int ReleaseNoteID)
		{
			IDeleteFactory<int> deleteFactory = new ReleaseNoteDeleteFactory();
			try
			{
				this.Remove<int>(deleteFactory, ReleaseNoteID);
			} 
			catch(SqlException sqlException)
			{
				HandleSqlException(sqlException, deleteFactory);
			}
		}
		public void Save(ReleaseNote releaseNote)
		{
			ReleaseNoteUpdateFactory updateFactory = new ReleaseNoteUpdateFactory();
			try
			{
				Save(updateFactory, releaseNote);
			} 
			catch(SqlException sqlException)
			{
				HandleSqlException(sqlException, updateFactory);
			}
		}
		public List<ReleaseNote> ProcessManyReleaseNoteXML(string itemXML)
		{
			ISelectionFactory<string> selectFactory = new ProcessManyReleaseNoteXMLSelectionFactory();
			try
			{
				return this.Find<string>(selectFactory, new ProcessManyReleaseNoteXMLFactory(), itemXML);
			} 
			catch(SqlException sqlException)
			{
				HandleSqlException(sqlException, selectFactory);
			}
			return new List<ReleaseNote>();
		}
		/// <summary>
		/// Only a user-raised error whose state is ValidationError or ConcurrencyViolationError is
		/// translated. Everything else, including those two states under a different error number,
		/// becomes RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError &&
				((ex.State == SQLServer.ErrorCodes.ValidationError) || (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)))
			{
				string[] exceptionMessageElements;
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// A validation message is expected in the form "parameter:text". For
						// example, "versionNo:Already exists" splits into versionNo, which maps to
						// VersionNo, and the text "Already exists". A message without a colon
						// makes index 1 throw IndexOutOfRangeException, and an extra colon cuts
						// the text off at that second colon.
						exceptionMessageElements = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exceptionMessageElements[0]), exceptionMessageElements[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// The server message is kept as the exception text, and the original
						// SqlException becomes the inner exception.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Reached for every SqlException not thrown above, so this method never returns
			// normally.
			throw new RepositoryFailureException(ex);
		}
	}
}
