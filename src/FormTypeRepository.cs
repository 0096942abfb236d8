/*
 * Connects the FormType entity to SQL Server stored procedures, with the same structure as the
 * FormSubType repository. The sealed repository reads all rows, reads one row by key, runs a paged
 * search, and inserts, updates and deletes. Each public method pairs a command factory with, for
 * reads, a reader factory, and passes them to the inherited Find, FindOne, Add, Save or Remove.
 * Reader factories copy named columns into new entities and skip NULLs, and command factories fill
 * procedure parameters. Each command factory maps parameter names to property names, so
 * HandleSqlException can report which property a database validation error concerns. No factory
 * keeps state between calls.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;	

	

	/// <summary>
	/// GenericRepository class for the FormType business entity.
	/// </summary>
	public sealed class FormTypeRepository : Repository<FormType>
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// The database is determined from the configuration file, using the
		/// given database name.
		/// </summary>
		public FormTypeRepository(string databaseName) : base(databaseName) { }
		#endregion
	
	
		#region GetAllFromFormType
		/// <summary>
		/// Get All FormType entities
		/// </summary>
		public List<FormType> GetAllFromFormType()
		{
			// The factory is created before the try so that the catch can hand this instance to
			// HandleSqlException as the name mapper.
			GetAllFromFormTypeSelectionFactory selectionFactory = new GetAllFromFormTypeSelectionFactory();
			try
			{
				// GetAllFromFormType has no parameters, so an empty NullableIdentity is the key,
				// and each returned row becomes one entity.
				return Find(selectionFactory, new GetAllFromFormTypeFactory(), new NullableIdentity(), null);
			}
			catch (SqlException sqlException)
			{
				// HandleSqlException throws on every path, so callers only ever see the
				// repository's own exception types for SQL errors.
				HandleSqlException(sqlException, selectionFactory);
			}
			return new List<FormType>();
		}
		#endregion
	
		#region GetFormTypeByFormTypeID
		/// <summary>
		/// Get All FormType by FormTypeID field
		/// </summary>
		public FormType GetFormTypeByFormTypeID(System.Int32 FormTypeIDField)
		{
			// The factory is declared outside the try so the catch can reuse it as the mapper.
			GetFormTypeByFormTypeIDSelectionFactory selectionFactory = new GetFormTypeByFormTypeIDSelectionFactory();
			try
			{
				// The int key goes straight to the selection factory, which adds it as the
				// FormTypeID parameter.
				return FindOne(selectionFactory, new GetFormTypeByFormTypeIDFactory(), FormTypeIDField, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			return new FormType();
		}
		#endregion
	
		#region GetFormTypeSearch
		/// <summary>
		/// This function is used to get the search results FormType entities
		/// </summary>
		public List<FormType> GetFormTypeSearch(System.Int32? formTypeID, System.String formTypeName, System.Int32? flags, System.Int32? currentPage, System.Int32? pageSize, System.String sortBy)
		{
			GetFormTypeSearchSelectionFactory selectionFactory = new GetFormTypeSearchSelectionFactory();
			try
			{
				// The six search arguments travel together in a GetFormTypeSearchIdentity; the
				// search reader factory also fills RCount.
				return Find(selectionFactory, new GetFormTypeSearchFactory(), new GetFormTypeSearchIdentity(formTypeID, formTypeName, flags, currentPage, pageSize, sortBy), null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			return new List<FormType>();
		}
		#endregion

		#region Add()
		/// <summary>
		/// This function is used to Add a FormType entity
		/// </summary>
		public void Add(FormType formType)
		{
			// The insert factory builds the command and also maps names on failure.
			FormTypeInsertFactory updateFactory = new FormTypeInsertFactory();
			try
			{
				// The inherited Add receives a factory that also offers SetNewID, the way the
				// generated key reaches formType.
				Add(updateFactory, formType, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, updateFactory);
			}
		}
		#endregion

		#region Remove()
		/// <summary>
		/// This function is used to Remove a FormType entity
		/// </summary>
		public void Remove(Int32 FormTypeID)
		{
			// The catch below passes this same object to HandleSqlException.
			IDeleteFactory<Int32> deleteFactory = new FormTypeDeleteFactory();
			try
			{
				Remove(deleteFactory, FormTypeID, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, deleteFactory);
			}
		}
		#endregion

		#region Save()
		/// <summary>
		/// This function is used to Save a FormType entity
		/// </summary>
		public void Save(FormType formType)
		{
			FormTypeUpdateFactory saveFactory = new FormTypeUpdateFactory();
			try
			{
				// The update factory includes the key, so the procedure can tell which row to
				// change.
				Save(saveFactory, formType, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, saveFactory);
			}
		}
		#endregion


		/// <summary>
		/// This function is used to check the SqlException to determine 
		/// what the database told us and how we should interpret it
		/// </summary> 
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
		      /*
         			FormTypeServer exceptions.
         			===========================
				THIS CODE IS SINGLE KEY ONLY AND CAN HANDLE ONLY A SINGLE UNIQUE INDEX VIOLATION 

                		50000,1 : BusinessRuleViolation 
                		-	[FormTypeName] for Insert/Update may not be null.

                		50000,1 : BusinessRuleViolation - Unique Constraints on 
                		-  Name for Insert.
                		
                		50000,2 : ConcurrencyViolation  - for Lock.
          		*/

			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) 
			{
				// For a user-raised error, the state chooses between a validation exception and a
				// concurrency exception. An unmatched state drops out of the switch to the generic
				// failure.
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// State 1 = User Defined Business Rule Violation 
						string[] parts = ex.Errors[0].Message.Split(':');
						// The message is split at every colon. For example, 'formTypeName:may not
						// be null' yields parts[0] 'formTypeName', mapped to 'FormTypeName', and
						// parts[1] 'may not be null'. Any text after a second colon is lost. An
						// unmapped name turns into the mapper's ArgumentException.
						throw new BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);

					// The concurrency exception keeps the full server message and wraps the
					// original exception.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:	
						// Concurrency Control
						throw new BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// Reached for any other error number or state, so the method always throws.
			throw new BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException(ex);
		}
	}
		#region FormTypeUpdateFactory

		/// <summary>
		/// Builds the UpdateFormType command and maps its parameter names back to FormType
		/// properties.
		/// </summary>
		internal class FormTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<FormType>
		{
			#region ConstructUpdateCommand()
			public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, FormType formType)
			{
				DbCommand command = db.GetStoredProcCommand("UpdateFormType");
				// The key has no null branch because it must identify the row to update.
				db.AddInParameter(command, "formTypeID", DbType.Int32, formType.FormTypeID);
				// A null property adds the parameter with only its type and no value; otherwise it
				// carries the value. Every column below repeats this.
				if (formType.FormTypeName == null)
					db.AddInParameter(command, "formTypeName", DbType.String);
				else
					db.AddInParameter(command, "formTypeName", DbType.String, formType.FormTypeName);
				if (formType.Flags == null)
					db.AddInParameter(command, "flags", DbType.Int32);
				else
					db.AddInParameter(command, "flags", DbType.Int32, formType.Flags);
				if (formType.CreatedOn == null)
					db.AddInParameter(command, "createdOn", DbType.DateTime);
				else
					db.AddInParameter(command, "createdOn", DbType.DateTime, formType.CreatedOn);
				if (formType.CreatedBy == null)
					db.AddInParameter(command, "createdBy", DbType.String);
				else
					db.AddInParameter(command, "createdBy", DbType.String, formType.CreatedBy);
				if (formType.LastUpdatedOn == null)
					db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
				else
					db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, formType.LastUpdatedOn);
				if (formType.LastUpdatedBy == null)
					db.AddInParameter(command, "lastUpdatedBy", DbType.String);
				else
					db.AddInParameter(command, "lastUpdatedBy", DbType.String, formType.LastUpdatedBy);
				// The command is handed back unexecuted to the inherited Save.
				return command;

			}
			#endregion

			#region MapDbParameterToBusinessEntityProperty()
			/// <summary>
			/// The keys must match the parameter names in ConstructUpdateCommand exactly, since the
			/// switch compares case-sensitively.
			/// </summary>
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
				switch (dbParameter)
				{
					case "formTypeID":
						return "FormTypeID";
					case "formTypeName":
						return "FormTypeName";
					case "flags":
						return "Flags";
					case "createdOn":
						return "CreatedOn";
					case "createdBy":
						return "CreatedBy";
					case "lastUpdatedOn":
						return "LastUpdatedOn";
					case "lastUpdatedBy":
						return "LastUpdatedBy";
					default:
						throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
						      Generic.GenericResources.InvalidParameterName),dbParameter);
				}
			}
			#endregion
		}
		#endregion
		#region GetAllFromFormTypeFactory

		/// <summary>
		/// Summary description for GetAllFromFormTypeFactory
		/// </summary>
		internal class GetAllFromFormTypeFactory : IDomainObjectFactory<FormType>
		{
			/// <summary>
			/// Copies one positioned reader row into a new FormType.
			/// </summary>
			public FormType Construct(IDataReader reader)
			{
				FormType entity = new FormType();
				int ordinal;

				// GetOrdinal throws when a column is missing from the result set, so the procedure
				// must return each of these columns. A NULL value leaves the property at its
				// default.
				ordinal = reader.GetOrdinal("FormTypeID");
				if (!reader.IsDBNull(ordinal))
					entity.FormTypeID = reader.GetInt32(ordinal);

				ordinal = reader.GetOrdinal("FormTypeName");
				if (!reader.IsDBNull(ordinal))
					entity.FormTypeName = reader.GetString(ordinal);

				ordinal = reader.GetOrdinal("Flags");
				if (!reader.IsDBNull(ordinal))
					entity.Flags = reader.GetInt32(ordinal);

				ordinal = reader.GetOrdinal("CreatedOn");
				if (!reader.IsDBNull(ordinal))
					entity.CreatedOn = reader.GetDateTime(ordinal);

				ordinal = reader.GetOrdinal("CreatedBy");
				if (!reader.IsDBNull(ordinal))
					entity.CreatedBy = reader.GetString(ordinal);

				ordinal = reader.GetOrdinal("LastUpdatedOn");
				if (!reader.IsDBNull(ordinal))
					entity.LastUpdatedOn = reader.GetDateTime(ordinal);

				ordinal = reader.GetOrdinal("LastUpdatedBy");
				if (!reader.IsDBNull(ordinal))
					entity.LastUpdatedBy = reader.GetString(ordinal);

				return entity;
			}
		}
		#endregion
		#region GetAllFromFormTypeSelectionFactory

		/// <summary>
		/// Builds the parameterless GetAllFromFormType call and ignores the identity argument.
		/// </summary>
		internal sealed class GetAllFromFormTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
		{
			public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity)
			{
				return db.GetStoredProcCommand("GetAllFromFormType");
			}

			/// <summary>
			/// With no parameters to map, every name throws ArgumentException.
			/// </summary>
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
						      Generic.GenericResources.InvalidParameterName),dbParameter);
			}
		}
		#endregion
		#region GetFormTypeByFormTypeIDFactory

		/// <summary>
		/// Summary description for GetFormTypeByFormTypeIDFactory
		/// </summary>
		internal sealed class GetFormTypeByFormTypeIDFactory : IDomainObjectFactory<FormType>
		{
			/// <summary>
			/// Makes the same copy as GetAllFromFormTypeFactory; each must match its own
			/// procedure's columns.
			/// </summary>
			public FormType Construct(IDataReader reader)
			{
				FormType entity = new FormType();
				int ordinal;

				ordinal = reader.GetOrdinal("FormTypeID");
				if (!reader.IsDBNull(ordinal))
					entity.FormTypeID = reader.GetInt32(ordinal);

				ordinal = reader.GetOrdinal("FormTypeName");
				if (!reader.IsDBNull(ordinal))
					entity.FormTypeName = reader.GetString(ordinal);

				ordinal = reader.GetOrdinal("Flags");
				if (!reader.IsDBNull(ordinal))
					entity.Flags = reader.GetInt32(ordinal);

				ordinal = reader.GetOrdinal("CreatedOn");
				if (!reader.IsDBNull(ordinal))
					entity.CreatedOn = reader.GetDateTime(ordinal);

				ordinal = reader.GetOrdinal("CreatedBy");
				if (!reader.IsDBNull(ordinal))
					entity.CreatedBy = reader.GetString(ordinal);

				ordinal = reader.GetOrdinal("LastUpdatedOn");
				if (!reader.IsDBNull(ordinal))
					entity.LastUpdatedOn = reader.GetDateTime(ordinal);

				ordinal = reader.GetOrdinal("LastUpdatedBy");
				if (!reader.IsDBNull(ordinal))
					entity.LastUpdatedBy = reader.GetString(ordinal);

				return entity;
			}
		}
		#endregion
		#region GetFormTypeByFormTypeIDSelectionFactory

		internal sealed class GetFormTypeByFormTypeIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
		{
			public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int32 FormTypeID)
			{
				DbCommand command = db.GetStoredProcCommand("GetFormTypeByFormTypeID");
				// The parameter is spelled FormTypeID with a capital F, and the mapper below
				// matches that spelling only.
				db.AddInParameter(command, "FormTypeID", DbType.Int32, FormTypeID);
				return command;
			}

			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
				if(dbParameter == "FormTypeID")
				{
					return "FormTypeID";
				}
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
						      Generic.GenericResources.InvalidParameterName," "),dbParameter);
			}
		}
		#endregion
		#region GetFormTypeSearchFactory

		/// <summary>
		/// Summary description for GetFormTypesearchFactory
		/// </summary>
		internal class GetFormTypeSearchFactory : IDomainObjectFactory<FormType>
		{
			/// <summary>
			/// This function is used to construct a object according to the row passed.
			/// </summary> 
			public FormType Construct(IDataReader reader)
			{
				FormType entity = new FormType();
				int ordinal;
				
				// The count column's name comes from GenericResources.RowCount, not from a
				// literal, so the search procedure must name its column to match that resource.
				// The value is stored in RCount.
				ordinal = reader.GetOrdinal(Generic.GenericResources.RowCount);
				if (!reader.IsDBNull(ordinal))
					entity.RCount = reader.GetInt32(ordinal);

				ordinal = reader.GetOrdinal("FormTypeID");
				if (!reader.IsDBNull(ordinal))
					entity.FormTypeID = reader.GetInt32(ordinal);

				ordinal = reader.GetOrdinal("FormTypeName");
				if (!reader.IsDBNull(ordinal))
					entity.FormTypeName = reader.GetString(ordinal);

				ordinal = reader.GetOrdinal("Flags");
				if (!reader.IsDBNull(ordinal))
					entity.Flags = reader.GetInt32(ordinal);

				ordinal = reader.GetOrdinal("CreatedOn");
				if (!reader.IsDBNull(ordinal))
					entity.CreatedOn = reader.GetDateTime(ordinal);

				ordinal = reader.GetOrdinal("CreatedBy");
				if (!reader.IsDBNull(ordinal))
					entity.CreatedBy = reader.GetString(ordinal);

				ordinal = reader.GetOrdinal("LastUpdatedOn");
				if (!reader.IsDBNull(ordinal))
					entity.LastUpdatedOn = reader.GetDateTime(ordinal);

				ordinal = reader.GetOrdinal("LastUpdatedBy");
				if (!reader.IsDBNull(ordinal))
					entity.LastUpdatedBy = reader.GetString(ordinal);
				return entity;
			}
		}
		#endregion
		#region GetFormTypeSearchIdentity

		/// <summary>
		/// Summary description for GetFormTypeSearchIdentity
		/// </summary>
		internal class GetFormTypeSearchIdentity 
		{
			/// <summary>
			/// Constructor
			/// </summary>
			public GetFormTypeSearchIdentity( 
				System.Int32? formTypeID,
				System.String formTypeName,
				System.Int32? flags,
				System.Int32? currentPage,
				System.Int32? pageSize,
				System.String sortBy)
			{
				// The constructor keeps every argument as given, nulls included, for the selection
				// factory to read.
				FormTypeID =  formTypeID;
				FormTypeName =  formTypeName;
				Flags =  flags;
				CurrentPage =  currentPage;
				PageSize =  pageSize;
				SortBy =  sortBy;
			}
			public  System.Int32? FormTypeID
			{
				get;
				set;
			}
			public  System.String FormTypeName
			{
				get;
				set;
			}
			public  System.Int32? Flags
			{
				get;
				set;
			}
			public  System.Int32? CurrentPage
			{
				get;
				set;
			}
			public  System.Int32? PageSize
			{
				get;
				set;
			}
			public  System.String SortBy
			{
				get;
				set;
			}
	
		}
		#endregion
		#region GetFormTypeSearchSelectionFactory

		internal sealed class GetFormTypeSearchSelectionFactory : ISelectionFactory<GetFormTypeSearchIdentity>, IDbToBusinessEntityNameMapper
		{
			public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetFormTypeSearchIdentity domainObject)
			{
				DbCommand command = db.GetStoredProcCommand("GetFormTypeSearch");
				// Arguments are passed without a null check, so null criteria or paging values go
				// straight to the procedure.
				db.AddInParameter(command, "formTypeID", DbType.Int32, domainObject.FormTypeID);
				db.AddInParameter(command, "formTypeName", DbType.String, domainObject.FormTypeName);
				db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
				db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
				db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
				db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
				return command;
			}

			/// <summary>
			/// Only the six search parameter names are accepted; any other name throws
			/// ArgumentException.
			/// </summary>
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
						switch (dbParameter)
						{
							case "formTypeID":
								return "FormTypeID";
							case "formTypeName":
								return "FormTypeName";
							case "flags":
								return "Flags";
							case "currentPage":
								return "CurrentPage";
							case "pageSize":
								return "PageSize";
							case "sortBy":
								return "SortBy";
							default:
								throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,Generic.GenericResources.InvalidParameterName,"formType"),dbParameter);
						}
			}
		}
		#endregion
		#region FormTypeInsertFactory

		/// <summary>
		/// Builds InsertFormType and copies the procedure-assigned key back onto the entity.
		/// </summary>
		internal sealed class FormTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<FormType>
		{
			public DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, FormType formType)
			{
				DbCommand command = db.GetStoredProcCommand("InsertFormType");
				// No key is sent as an input; the other columns use the update factory's
				// null-or-value pattern.
				if (formType.FormTypeName == null)
					db.AddInParameter(command, "formTypeName", DbType.String);
				else
					db.AddInParameter(command, "formTypeName", DbType.String, formType.FormTypeName);
				if (formType.Flags == null)
					db.AddInParameter(command, "flags", DbType.Int32);
				else
					db.AddInParameter(command, "flags", DbType.Int32, formType.Flags);
				if (formType.CreatedOn == null)
					db.AddInParameter(command, "createdOn", DbType.DateTime);
				else
					db.AddInParameter(command, "createdOn", DbType.DateTime, formType.CreatedOn);
				if (formType.CreatedBy == null)
					db.AddInParameter(command, "createdBy", DbType.String);
				else
					db.AddInParameter(command, "createdBy", DbType.String, formType.CreatedBy);
				if (formType.LastUpdatedOn == null)
					db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
				else
					db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, formType.LastUpdatedOn);
				if (formType.LastUpdatedBy == null)
					db.AddInParameter(command, "lastUpdatedBy", DbType.String);
				else
					db.AddInParameter(command, "lastUpdatedBy", DbType.String, formType.LastUpdatedBy);
				// The generated key is returned through an Int32 output parameter of size 4.
				db.AddOutParameter(command, "formTypeID", DbType.Int32, 4);
				return command;
			}


			public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand command, FormType formType)
			{
				// Reads the output value by name and sets it on the caller's entity. The cast
				// fails with InvalidCastException if the output is DBNull.
				Int32 newID = (Int32)db.GetParameterValue(command, "FormTypeID");
				formType.FormTypeID = newID;
			}
			/// <summary>
			/// Uses the same name table as the update mapper, including formTypeID, which the
			/// insert sends only as an output.
			/// </summary>
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
						switch (dbParameter)
						{
							case "formTypeID":
								return "FormTypeID";
							case "formTypeName":
								return "FormTypeName";
							case "flags":
								return "Flags";
							case "createdOn":
								return "CreatedOn";
							case "createdBy":
								return "CreatedBy";
							case "lastUpdatedOn":
								return "LastUpdatedOn";
							case "lastUpdatedBy":
								return "LastUpdatedBy";
							default:
								throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
						      Generic.GenericResources.InvalidParameterName),dbParameter);
						}
			}
		}
		#endregion
		#region FormTypeDeleteFactory

		internal sealed class FormTypeDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
		{
			#region ConstructDeleteCommand()
			/// <summary>
			/// Builds DeleteFormType with the key as its single parameter.
			/// </summary>
			public DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int32 FormTypeID)
			{
				DbCommand command = db.GetStoredProcCommand("DeleteFormType");
				db.AddInParameter(command, "FormTypeID", DbType.Int32, FormTypeID);
				return command;

			}
			#endregion

			#region MapDbParameterToBusinessEntityProperty()
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
				// Only the delete command's single parameter name maps; anything else throws.
				if(dbParameter == "FormTypeID")
				{
					return "FormTypeID";
				}
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
						      Generic.GenericResources.InvalidParameterName),dbParameter);
			}
			#endregion

		}
		#endregion
}
