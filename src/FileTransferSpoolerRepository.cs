using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Repository for the FileTransferSpooler table. In every public method a SqlException goes to
	/// HandleSqlException, which always throws, so no SqlException ever reaches the caller.
	/// </summary>
	public sealed class FileTransferSpoolerRepository : Repository<FileTransferSpooler>
	{
		public FileTransferSpoolerRepository(string databaseName) : base(databaseName) { }
        
		/// <summary>
		/// Retrieves all records in the FileTransferSpooler table 
		/// containing the specified search criteria. Any criteria for
		/// which null is passed will not be used.
		/// </summary>
		/// <returns>
		/// A generic list of <see cref="FileTransferSpooler">FileTransferSpooler
		/// business entity<see> objects
		/// </returns>
		public List<FileTransferSpooler> GetAllFromFileTransferSpooler()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromFileTransferSpoolerSelectionFactory();
			
			try
			{
				NullableIdentity Identity = new NullableIdentity();
			
				// A blank NullableIdentity is the only criterion, so the procedure gets no filter
				// values.
				return this.Find<NullableIdentity>(selectionFactory, new GetAllFromFileTransferSpoolerFactory(), 
				 Identity, null);
			}
			catch(SqlException e)
			{
				HandleSqlException(e, selectionFactory);
			}
			// This line is only reached when an exception is handled, and HandleSqlException
			// always throws, so this return is never executed.
			return new List<FileTransferSpooler>();
		}

		/// <summary>
		/// Retrieves record in the FileTransferSpooler table 
		/// containing the specified search criteria. Any criteria for
		/// which null is passed will not be used.
		/// </summary>
		/// <returns>
		/// A business entity object
		/// </returns>
		public FileTransferSpooler GetFileTransferSpoolerByFileTransferSpoolerID(int fileTransferSpoolerIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetFileTransferSpoolerByFileTransferSpoolerIDSelectionFactory();
			
			try
			{
				return this.FindOne<int>(selectionFactory, new GetFileTransferSpoolerByFileTransferSpoolerIDFactory(), fileTransferSpoolerIDField,
				 null);
			}
			catch(SqlException e)
			{
				HandleSqlException(e, selectionFactory);
			}
			// Never executed, because HandleSqlException always throws.
			return new FileTransferSpooler();
		}

		/// <summary>
		/// Adds data in the <see cref="FileTransferSpooler">FileTransferSpooler</see> 
		/// business entity to the FileTransferSpooler table.
		/// </summary>
		public void Add(FileTransferSpooler fileTransferSpooler)
		{
			FileTransferSpoolerInsertFactory insertFactory = new FileTransferSpoolerInsertFactory();
			
			try
			{
				// The insert factory also sets the new key on the entity through SetNewID.
				this.Add(insertFactory, fileTransferSpooler, null);
			}
			catch(SqlException e)
			{
				HandleSqlException(e, insertFactory);
			}
		}

		/// <summary>
		/// Retrieves all records in the FileTransferSpooler table 
		/// containing the specified search criteria. Any criteria for
		/// which null is passed will not be used.
		/// </summary>
		/// <returns>
		/// A generic list of <see cref="FileTransferSpooler">FileTransferSpooler
		/// business entity<see> objects
		/// </returns>
		public List<FileTransferSpooler> GetFileTransferSpoolerSearch(string belongsTo, string createdBy, System.Nullable<System.DateTime> createdOn, string destination, string digitalCertificate, System.Nullable<int> fileTransferSpoolerID, System.Nullable<int> flags, string lastUpdatedBy, System.Nullable<System.DateTime> lastUpdatedOn, System.Nullable<int> locationID, System.Nullable<int> noOfTry, string password, string responseMessage, string sentBy, System.Nullable<System.DateTime> sentOn, System.Nullable<int> sentStatus, string sourceFileName, string sourceFilePath, System.Nullable<int> transmissionTypeFlag, string userName, System.Nullable<int> currentPage, System.Nullable<int> pageSize, string sortBy)
		{
			ISelectionFactory<GetFileTransferSpoolerSearchIdentity> selectionFactory = new GetFileTransferSpoolerSearchSelectionFactory();
			
			try
			{
				// Null arguments are passed on as they are. currentPage, pageSize and sortBy are
				// handed to the procedure together with the filters.
				GetFileTransferSpoolerSearchIdentity Identity = 
					new GetFileTransferSpoolerSearchIdentity(belongsTo, createdBy, createdOn, destination, digitalCertificate, fileTransferSpoolerID, flags, lastUpdatedBy, lastUpdatedOn, locationID, noOfTry, password, responseMessage, sentBy, sentOn, sentStatus, sourceFileName, sourceFilePath, transmissionTypeFlag, userName, currentPage, pageSize, sortBy);
			
				return this.Find<GetFileTransferSpoolerSearchIdentity>(selectionFactory, new GetFileTransferSpoolerSearchFactory(), 
				 Identity, null);
			}
			catch(SqlException e)
			{
				HandleSqlException(e, selectionFactory);
			}
			// Never executed, because HandleSqlException always throws.
			return new List<FileTransferSpooler>();
		}

		/// <summary>
		/// Removes the record with the specified id from the FileTransferSpooler table.
		/// </summary>
		/// <param name="fileTransferSpoolerID">
		/// The id of the FileTransferSpooler to delete.
		/// </param>
		public void Remove(int fileTransferSpoolerID)
		{
			// This factory's mapper only knows fileTransferSpoolerID, so a validation error naming
			// another parameter becomes ArgumentException.
			IDeleteFactory<int> deleteFactory = new FileTransferSpoolerDeleteFactory();
			
			try
			{
				this.Remove(deleteFactory, fileTransferSpoolerID, null);
			}
			catch(SqlException e)
			{
				HandleSqlException(e, deleteFactory);
			}
		}

		/// <summary>
		/// Saves the data in the <see cref="FileTransferSpooler">FileTransferSpooler</see> 
		/// entity to the FileTransferSpooler table
		/// </summary>
		public void Save(FileTransferSpooler fileTransferSpooler)
		{
			FileTransferSpoolerUpdateFactory updateFactory = new FileTransferSpoolerUpdateFactory();
			
			try
			{
				this.Save(updateFactory, fileTransferSpooler, null);
			}
			catch(SqlException e)
			{
				HandleSqlException(e, updateFactory);
			}
		}

		/// <summary>
		/// Number 50000 is the SQL Server number for errors raised with message text, and State
		/// picks the kind. Other numbers or states become RepositoryFailureException. A validation
		/// message must have the form "parameter:text". Without a colon, exceptionValues[1] throws
		/// IndexOutOfRangeException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch(ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						string[] exceptionValues = ex.Errors[0].Message.Split(new char[]{':'});
						// Only the part before the first colon names the parameter. Only the part
						// between the first and second colon becomes the message.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exceptionValues[0]), exceptionValues[1], ex); 
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
