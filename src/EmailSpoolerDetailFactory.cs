using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region EmailSpoolerDetailDeleteFactory
	/// <summary>
	/// Creates a <see cref="DbCommand"/> object that represents a delete command
	///		to delete a <see cref="EmailSpoolerDetail"/>.
	/// </summary>
	internal sealed class EmailSpoolerDetailDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Creates a <see cref="DbCommand"/> object that represents a delete command
		///		to delete a <see cref="EmailSpoolerDetail" />.
		/// </summary>
		/// <param name="db">
		///		A <see cref="Database"/> object that represents the repository
		///		that is being queried.
		///	</param>
		/// <param name="EmailSpoolerDetailID">
		///		The ID of the <see cref="EmailSpoolerDetail" /> that is to be deleted.
		/// </param>
		/// <returns>
		///		A <see cref="DbCommand"/> object that represents the query.
		/// </returns>
		public DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int64 EmailSpoolerDetailID)
		{
			// The ID is passed as a 64-bit integer, the same type as EmailSpoolerDetailID.
			var dbCommandWrapper = db.GetStoredProcCommand("DeleteEmailSpoolerDetail");
			db.AddInParameter(dbCommandWrapper, "EmailSpoolerDetailID", DbType.Int64, EmailSpoolerDetailID);
			return dbCommandWrapper;
		}

			///<summary>
	/// Maps a Db paramater name to a business entity property name for this business entity.
	/// Useful for mapping exceptions.
	///</summary>
	/// <param name= "dbParameter">Db paramater name </param>
	///<returns>business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The key keeps the same casing as the parameter added in ConstructDeleteCommand.
				case "EmailSpoolerDetailID":
					{
						return "EmailSpoolerDetailID";
					}

		
			}

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}
	}
	#endregion EmailSpoolerDetailDeleteFactory

	#region EmailSpoolerDetailInsertFactory
	/// <summary>
	/// Creates a <see cref="DbCommand"/> object that represents an insert command
	///		to add a <see cref="EmailSpoolerDetail"/> to the repository.
	/// </summary>
	internal sealed class EmailSpoolerDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<EmailSpoolerDetail>
	{
		
		/// <summary>
		/// Creates a <see cref="DbCommand"/> object that represents an insert command
		///		to add a <see cref="EmailSpoolerDetail" /> to the repository.
		/// </summary>
		/// <param name="db">
		///		A <see cref="Database"/> object that represents the repository
		///		that is being queried.
		///	</param>
		/// <param name="emailSpoolerDetail">
		///		A <see cref="EmailSpoolerDetail" /> object that represents the
		///		<see cref="EmailSpoolerDetail" /> to be added to the reposistory.
		/// </param>
		/// <returns>
		///		A <see cref="DbCommand"/> object that represents the query.
		/// </returns>
		public DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, EmailSpoolerDetail emailSpoolerDetail)
		{
			// Parameters are added by name, so the order below does not matter to the procedure.
			// The names must still match it exactly.
			var dbCommandWrapper = db.GetStoredProcCommand("InsertEmailSpoolerDetail");
			// EmailSpoolerID and LocationID are always sent as their values, with no null branch,
			// unlike the optional fields that follow.
			db.AddInParameter(dbCommandWrapper, "emailSpoolerID", DbType.Int64, emailSpoolerDetail.EmailSpoolerID);
			db.AddInParameter(dbCommandWrapper, "locationID", DbType.Int32, emailSpoolerDetail.LocationID);
			
			// Each optional field is added without a value when it is null, and with its value
			// otherwise. The same pattern repeats for every nullable field below.
			if (emailSpoolerDetail.BelongsTo == null)
			{
				db.AddInParameter(dbCommandWrapper, "belongsTo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "belongsTo", DbType.String, emailSpoolerDetail.BelongsTo);
			}

			if (emailSpoolerDetail.RecordID == null)
			{
				db.AddInParameter(dbCommandWrapper, "recordID", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "recordID", DbType.String, emailSpoolerDetail.RecordID);
			}

			if (emailSpoolerDetail.Flags == null)
			{
				db.AddInParameter(dbCommandWrapper, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "flags", DbType.Int32, emailSpoolerDetail.Flags);
			}
			// Active is always sent as its value, with no null branch.
			db.AddInParameter(dbCommandWrapper, "active", DbType.Boolean, emailSpoolerDetail.Active);

			if (emailSpoolerDetail.CreatedOn == null)
			{
				db.AddInParameter(dbCommandWrapper, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "createdOn", DbType.DateTime, emailSpoolerDetail.CreatedOn);
			}

			if (emailSpoolerDetail.CreatedBy == null)
			{
				db.AddInParameter(dbCommandWrapper, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "createdBy", DbType.String, emailSpoolerDetail.CreatedBy);
			}

			if (emailSpoolerDetail.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommandWrapper, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "lastUpdatedOn", DbType.DateTime, emailSpoolerDetail.LastUpdatedOn);
			}

			if (emailSpoolerDetail.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommandWrapper, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "lastUpdatedBy", DbType.String, emailSpoolerDetail.LastUpdatedBy);
			}

			// Size 8 is the byte width of a 64-bit integer. The procedure writes the new identity
			// into this output parameter.
			db.AddOutParameter(dbCommandWrapper, "emailSpoolerDetailID", DbType.Int64, 8);
			return dbCommandWrapper;
		}

		/// <summary>
		/// Sets the "new and unused Id" into the passed in <see cref="EmailSpoolerDetail" />
		/// from the passed in <see cref="Database"/> based on the passed in <see cref="DbCommand"/>.
		/// </summary>
		/// <param name="db">
		///		A <see cref="Database"/> object that represents the repository
		///		that is being inserted to.
		///	</param>
		/// <param name="command">
		///		A <see cref="DbCommand"/> object representing the command
		///		that was used to insert the record into the repository.
		/// </param>
		/// <param name="emailSpoolerDetail">The item that was just inserted.</param>
		public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand command, EmailSpoolerDetail emailSpoolerDetail)
		{
			// The cast to Int64 needs the procedure to have set the output. A DBNull value cannot
			// be unboxed to Int64 and would throw an InvalidCastException.
			var newIdentity = (Int64)db.GetParameterValue(command, "EmailSpoolerDetailID");
			// This runs after the insert has been executed, so the caller's object holds the
			// database-assigned key once Add returns.
			emailSpoolerDetail.EmailSpoolerDetailID = newIdentity;

		}

		///<summary>
	/// Maps a Db paramater name to a business entity property name for this business entity.
	/// Useful for mapping exceptions.
	///</summary>
	/// <param name= "dbParameter">Db paramater name </param>
	///<returns>business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		switch (dbParameter)
		{
			// This includes the output parameter, so an error raised about emailSpoolerDetailID
			// maps to the entity's key property.
			case "emailSpoolerDetailID":
				{
					return "EmailSpoolerDetailID";
				}
			case "emailSpoolerID":
				{
					return "EmailSpoolerID";
				}
			case "locationID":
				{
					return "LocationID";
				}
			case "belongsTo":
				{
					return "BelongsTo";
				}
			case "recordID":
				{
					return "RecordID";
				}
			case "flags":
				{
					return "Flags";
				}
			case "active":
				{
					return "Active";
				}
			case "createdOn":
				{
					return "CreatedOn";
				}
			case "createdBy":
				{
					return "CreatedBy";
				}
			case "lastUpdatedOn":
				{
					return "LastUpdatedOn";
				}
			case "lastUpdatedBy":
				{
					return "LastUpdatedBy";
				}


		}

		throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
	}
	}
	#endregion EmailSpoolerDetailInsertFactory

	#region EmailSpoolerDetailRepository

	/// <summary>
	/// Every public method below catches only SqlException and passes it to HandleSqlException. Any
	/// other exception type propagates unchanged.
	/// </summary>
	public sealed class EmailSpoolerDetailRepository : Repository<EmailSpoolerDetail>
	{
		/// <summary>
	    ///  Initializes an instance of <see cref="EmailSpoolerDetailRepository"/> using the supplied database name.
	    /// </summary>
	    /// <param name="databaseName">
	    ///		Describes a connection to a Database.
	    /// </param>
	    
		public EmailSpoolerDetailRepository(string databaseName) : base(databaseName)
        {

        }
		
		/// <summary>
		/// Add a <see cref="EmailSpoolerDetail" /> to the repository.
		/// </summary >
		/// <param name="emailSpoolerDetail">
		///		A <see cref="EmailSpoolerDetail" /> object that represents the
		///		<see cref="EmailSpoolerDetail" /> to be added to the reposistory.
		/// </param>
		public void Add(EmailSpoolerDetail emailSpoolerDetail)
		{
			var insertFactory = new EmailSpoolerDetailInsertFactory();

			try
			{
				Add(insertFactory, emailSpoolerDetail);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				// HandleSqlException always throws, so a database error never returns silently
				// from Add.
				HandleSqlException(ex, insertFactory);
			}
		}

		public List<EmailSpoolerDetail> ProcessManyEmailSpoolerDetailXML(string itemXML)
		{
			var selectionFactory = new ProcessManyEmailSpoolerDetailXMLSelectionFactory();

			try
			{
				// The XML batch and its results go through the ProcessManyEmailSpoolerDetailXML
				// factories. Their procedure decides which rows are returned.
				return Find(selectionFactory, new ProcessManyEmailSpoolerDetailXMLFactory(), itemXML);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

            // This fallback is never reached at runtime, because HandleSqlException always throws.
            // It exists only so that every code path returns a value.
            return new List<EmailSpoolerDetail>();
		}
		/// <summary>
		/// Finds all <see cref="EmailSpoolerDetail" /> objects in the repository.
		/// </summary>
		/// <returns>
		/// A collection of <see cref="EmailSpoolerDetail" /> objects.
		/// </returns>
		public List<EmailSpoolerDetail> GetAllFromEmailSpoolerDetail()
		{
			var selectionFactory = new GetAllFromEmailSpoolerDetailSelectionFactory();

			try
			{
				// NullableIdentity stands in for a query that takes no criteria.
				var identity = new NullableIdentity();
			return Find(selectionFactory, new GetAllFromEmailSpoolerDetailFactory(), identity);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

              return new List<EmailSpoolerDetail>();
		}


		/// <summary>
		/// Finds a <see cref="EmailSpoolerDetail"/> in the repository with the given key.
		/// </summary>
		/// <returns>
		/// The matching <see cref="EmailSpoolerDetail"/> object.
		/// </returns>
		public EmailSpoolerDetail GetEmailSpoolerDetailByEmailSpoolerDetailID(Int64 EmailSpoolerDetailIDField)
		{
			var selectionFactory = new GetEmailSpoolerDetailByEmailSpoolerDetailIDSelectionFactory();

			try
			{
				return FindOne(selectionFactory, new GetEmailSpoolerDetailByEmailSpoolerDetailIDFactory(), EmailSpoolerDetailIDField);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

              // This fallback is never reached, because HandleSqlException always throws. The row
              // returned when the ID is not found is decided by FindOne.
              return new EmailSpoolerDetail();
		}
		/// <summary>
		/// Find a list of <see cref="EmailSpoolerDetail"/> objects in the repository
		///		matching the given search values.
		/// </summary>
		/// <returns>
		/// A collection of <see cref="EmailSpoolerDetail"/> objects.
		/// </returns>
		public List<EmailSpoolerDetail> GetEmailSpoolerDetailSearch(
			Int64? emailSpoolerDetailID,
			Int64? emailSpoolerID,
			Int32? locationID,
			string belongsTo,
			string recordID,
			bool? active,
			int? currentPage,
			int? pageSize,
			string sortBy)
		{
			var selectionFactory = new GetEmailSpoolerDetailSearchSelectionFactory();

			try
			{
				// The arguments are passed positionally, so their order must match the
				// GetEmailSpoolerDetailSearchIdentity constructor.
				var identity = new GetEmailSpoolerDetailSearchIdentity(
					emailSpoolerDetailID,
					emailSpoolerID,
					locationID,
					belongsTo,
					recordID,
					active, 
					currentPage,
					pageSize,
					sortBy); 
				
				return Find(selectionFactory, new GetEmailSpoolerDetailSearchFactory(), identity);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

              return new List<EmailSpoolerDetail>();
		}
		public List<EmailSpoolerDetail> GetManyEmailSpoolerDetailByBelongsToAndRecordIDs(string belongsTo, string xmlFields)
		{
			var selectionFactory = new GetManyByIDSSelectionFactory();

			try
			{
				// The stored procedure is named by a string here rather than by a dedicated
				// factory. The rows are read with GetAllFromEmailSpoolerDetailFactory, so this
				// procedure must return the same columns as the get-all query.
				var identity = new GetManyByIDSSearchIdentity(xmlFields, belongsTo, "GetManyEmailSpoolerDetailByBelongsToAndRecordIDs", ""); 
				
				return Find(selectionFactory, new GetAllFromEmailSpoolerDetailFactory(), identity);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

              return new List<EmailSpoolerDetail>();
		}
		
		public List<EmailSpoolerDetail> GetManyEmailSpoolerDetailByIDs(string strXMLID, string strFieldName)
		{
			var selectionFactory = new GetManyByIDSSelectionFactory();

			try
			{
				// strFieldName tells the generic procedure which column the XML IDs refer to. The
				// same column-shape requirement applies as for the get-all reader.
				var identity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyEmailSpoolerDetailByIDs", ""); 
				
				return Find(selectionFactory, new GetAllFromEmailSpoolerDetailFactory(), identity);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

              return new List<EmailSpoolerDetail>();
		}


		/// <summary>
		/// Updates a <see cref="EmailSpoolerDetail"/> to the repository.
		/// </summary >
		/// <param name="emailSpoolerDetail">
		///		A <see cref="EmailSpoolerDetail"/> object to be updated in the repository.
		/// </param>
		public void Save(EmailSpoolerDetail emailSpoolerDetail)
		{
			var updateFactory = new EmailSpoolerDetailUpdateFactory();

			try
			{
				// Concurrency conflicts reported by the update procedure arrive here as
				// SqlExceptions and are translated by HandleSqlException.
				Save(updateFactory, emailSpoolerDetail);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// Removes a <see cref="EmailSpoolerDetail" /> object in the
		///	repository with the given identity.
		/// </summary>
		/// <param name="EmailSpoolerDetailID">
		///		The ID of the <see cref="EmailSpoolerDetail" /> to remove.
		/// </param>
		public void Remove(Int64 EmailSpoolerDetailID)
		{
			var deleteFactory = new EmailSpoolerDetailDeleteFactory();

			try
			{
				Remove(deleteFactory, EmailSpoolerDetailID);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		/// <summary>
		/// Invoked when a System.Data.SqlClient.SqlException is caught during data access.
		/// </summary>
		/// <param name="ex">The System.Data.SqlClient.SqlException caught during data access.</param>
		/// <param name="mapper">The mapper used to translate database parameter names to property names.</param>
		private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the SQL Server error number for RAISERROR with a message text. Only those
			// errors are interpreted further, and every other number becomes a
			// RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				//our custom errors
				switch(ex.State)
				{
					//DB Validations
					case SQLServer.ErrorCodes.ValidationError:
						// State 1 messages must have the form "parameter:message". For example,
						// "locationID:Location is required" becomes property "LocationID" with the
						// message "Location is required". Only the text up to the next colon
						// becomes the message.
						var errorInfo = ex.Errors[0].Message.Split(':');
                        // A message with no colon makes errorInfo[1] throw an
                        // IndexOutOfRangeException. A parameter name the mapper does not know
                        // throws an ArgumentException, and both replace the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorInfo[0]), errorInfo[1], ex);

					//ConcurrencyViolation
					case SQLServer.ErrorCodes.ConcurrencyViolationError:

						// State 2 signals that the row changed since it was read. The database
						// message is passed through unchanged.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// Reached for any other error number, and also for number 50000 with a state other
			// than 1 or 2.
			throw new RepositoryFailureException(ex);
		}
	}
	#endregion EmailSpoolerDetailRepository

    #region EmailSpoolerDetailUpdateFactory

	/// <summary>
	/// Creates a <see cref="DbCommand"/> object that represents an update command
	///		to update a <see cref="EmailSpoolerDetail"/> in the repository.
	/// </summary>
	internal class EmailSpoolerDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<EmailSpoolerDetail>
	{
		/// <summary>
		/// Creates a <see cref="DbCommand"/> object that represents an update command
		///		to update a <see cref="EmailSpoolerDetail" /> in the
		///		repository.
		/// </summary>
		/// <param name="db">
		///		A <see cref="Database"/> object that represents the repository
		///		that is being queried.
		///	</param>
		/// <param name="emailSpoolerDetail">
		///		A <see cref="EmailSpoolerDetail" /> object that represents the
		///		<see cref="EmailSpoolerDetail" /> to be stored in the
		///		reposistory.
		/// </param>
		/// <returns>
		///		A <see cref="DbCommand"/> object that represents the query.
		/// </returns>
		public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, EmailSpoolerDetail emailSpoolerDetail)
		{
			// This command is the same as the insert command, except that the key is sent as an
			// input instead of being returned as an output.
			var dbCommandWrapper = db.GetStoredProcCommand("UpdateEmailSpoolerDetail");
			db.AddInParameter(dbCommandWrapper, "emailSpoolerDetailID", DbType.Int64, emailSpoolerDetail.EmailSpoolerDetailID);
			db.AddInParameter(dbCommandWrapper, "emailSpoolerID", DbType.Int64, emailSpoolerDetail.EmailSpoolerID);
			db.AddInParameter(dbCommandWrapper, "locationID", DbType.Int32, emailSpoolerDetail.LocationID);
			// The null handling is the same as in the insert command. A null optional field is
			// added without a value, and a set field is added with its value.
			if (emailSpoolerDetail.BelongsTo == null)
			{
				db.AddInParameter(dbCommandWrapper, "belongsTo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "belongsTo", DbType.String, emailSpoolerDetail.BelongsTo);
			}
			if (emailSpoolerDetail.RecordID == null)
			{
				db.AddInParameter(dbCommandWrapper, "recordID", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "recordID", DbType.String, emailSpoolerDetail.RecordID);
			}
			if (emailSpoolerDetail.Flags == null)
			{
				db.AddInParameter(dbCommandWrapper, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "flags", DbType.Int32, emailSpoolerDetail.Flags);
			}
			db.AddInParameter(dbCommandWrapper, "active", DbType.Boolean, emailSpoolerDetail.Active);
			if (emailSpoolerDetail.CreatedOn == null)
			{
				db.AddInParameter(dbCommandWrapper, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "createdOn", DbType.DateTime, emailSpoolerDetail.CreatedOn);
			}
			if (emailSpoolerDetail.CreatedBy == null)
			{
				db.AddInParameter(dbCommandWrapper, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "createdBy", DbType.String, emailSpoolerDetail.CreatedBy);
			}
			if (emailSpoolerDetail.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommandWrapper, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "lastUpdatedOn", DbType.DateTime, emailSpoolerDetail.LastUpdatedOn);
			}
			if (emailSpoolerDetail.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommandWrapper, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommandWrapper, "lastUpdatedBy", DbType.String, emailSpoolerDetail.LastUpdatedBy);
			}
			return dbCommandWrapper;
		}

		///<summary>
	/// Maps a Db paramater name to a business entity property name for this business entity.
	/// Useful for mapping exceptions.
	///</summary>
	/// <param name= "dbParameter">Db paramater name </param>
	///<returns>business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// The keys must stay in step with the parameter names in ConstructUpdateCommand, because
		// validation errors from the update procedure name those parameters.
		switch (dbParameter)
		{
			case "emailSpoolerDetailID":
				{
					return "EmailSpoolerDetailID";
				}

			case "emailSpoolerID":
				{
					return "EmailSpoolerID";
				}
			case "locationID":
				{
					return "LocationID";
				}
			case "belongsTo":
				{
					return "BelongsTo";
				}
			case "recordID":
				{
					return "RecordID";
				}
			case "flags":
				{
					return "Flags";
				}
			case "active":
				{
					return "Active";
				}
			case "createdOn":
				{
					return "CreatedOn";
				}
			case "createdBy":
				{
					return "CreatedBy";
				}
			case "lastUpdatedOn":
				{
					return "LastUpdatedOn";
				}
			case "lastUpdatedBy":
				{
					return "LastUpdatedBy";
				}


		}

		throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
	}

}
	#endregion EmailSpoolerDetailUpdateFactory
}
