/*
 * Connects the FormSubType entity to SQL Server stored procedures. The sealed repository offers
 * reading all rows, reading one row by key, a paged search, insert, update and delete. Each public
 * method creates a command-building factory and, for reads, a row-to-entity factory, then hands
 * both to the inherited Find, FindOne, Add, Save or Remove. Each command factory fills
 * stored-procedure parameters from an entity or an identity object, and each reader factory copies
 * named columns into a new entity, skipping NULLs. Each command factory also maps procedure
 * parameter names back to entity property names, which HandleSqlException uses to turn a
 * SqlException into one of three repository exceptions. Factories are created anew on every call
 * and keep no state between calls.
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
	/// GenericRepository class for the FormSubType business entity.
	/// </summary>
	public sealed class FormSubTypeRepository : Repository<FormSubType>
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// The database is determined from the configuration file, using the
		/// given database name.
		/// </summary>
		public FormSubTypeRepository(string databaseName) : base(databaseName) { }
		#endregion
	
	
		#region GetAllFromFormSubType
		/// <summary>
		/// Get All FormSubType entities
		/// </summary>
		public List<FormSubType> GetAllFromFormSubType()
		{
			// The factory is created before the try so that the catch block can pass this same
			// instance to HandleSqlException as its name mapper.
			GetAllFromFormSubTypeSelectionFactory selectionFactory = new GetAllFromFormSubTypeSelectionFactory();
			try
			{
				// GetAllFromFormSubType takes no parameters, so an empty NullableIdentity serves
				// as the selection key. GetAllFromFormSubTypeFactory then builds one entity for
				// each row returned.
				return Find(selectionFactory, new GetAllFromFormSubTypeFactory(), new NullableIdentity(), null);
			}
			catch (SqlException sqlException)
			{
				// HandleSqlException ends in a throw on every path, so a SqlException never
				// reaches the caller unwrapped.
				HandleSqlException(sqlException, selectionFactory);
			}
			return new List<FormSubType>();
		}
		#endregion
	
		#region GetFormSubTypeByFormSubTypeID
		/// <summary>
		/// Get All FormSubType by FormSubTypeID field
		/// </summary>
		public FormSubType GetFormSubTypeByFormSubTypeID(System.Int32 FormSubTypeIDField)
		{
			// The factory is declared outside the try for the same reason as in
			// GetAllFromFormSubType: the catch needs it as the mapper.
			GetFormSubTypeByFormSubTypeIDSelectionFactory selectionFactory = new GetFormSubTypeByFormSubTypeIDSelectionFactory();
			try
			{
				// The raw int is the selection key. The selection factory turns it into the
				// procedure's single FormSubTypeID parameter.
				return FindOne(selectionFactory, new GetFormSubTypeByFormSubTypeIDFactory(), FormSubTypeIDField, null);
			}
			catch (SqlException sqlException)
			{
				// If this throws, a failed lookup surfaces as a repository exception and not as a
				// null or empty entity.
				HandleSqlException(sqlException, selectionFactory);
			}
			return new FormSubType();
		}
		#endregion
	
		#region GetFormSubTypeSearch
		/// <summary>
		/// This function is used to get the search results FormSubType entities
		/// </summary>
		public List<FormSubType> GetFormSubTypeSearch(System.Int32? formSubTypeID, System.String formSubTypeName, System.Int32? flags, System.Int32? currentPage, System.Int32? pageSize, System.String sortBy)
		{
			GetFormSubTypeSearchSelectionFactory selectionFactory = new GetFormSubTypeSearchSelectionFactory();
			try
			{
				// All six search arguments are packed into one GetFormSubTypeSearchIdentity, which
				// the selection factory unpacks into procedure parameters. The reader factory for
				// search also reads the RCount column that only this procedure returns.
				return Find(selectionFactory, new GetFormSubTypeSearchFactory(), new GetFormSubTypeSearchIdentity(formSubTypeID, formSubTypeName, flags, currentPage, pageSize, sortBy), null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			return new List<FormSubType>();
		}
		#endregion

		#region Add()
		/// <summary>
		/// This function is used to Add a FormSubType entity
		/// </summary>
		public void Add(FormSubType formSubType)
		{
			// The insert factory builds the command and also maps names if the insert fails.
			FormSubTypeInsertFactory updateFactory = new FormSubTypeInsertFactory();
			try
			{
				// The factory passed to the inherited Add both builds the insert command and
				// offers SetNewID, which writes the generated key back onto formSubType.
				Add(updateFactory, formSubType, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, updateFactory);
			}
		}
		#endregion

		#region Remove()
		/// <summary>
		/// This function is used to Remove a FormSubType entity
		/// </summary>
		public void Remove(Int32 FormSubTypeID)
		{
			// The factory is typed by its interface, and the catch hands the same object to
			// HandleSqlException.
			IDeleteFactory<Int32> deleteFactory = new FormSubTypeDeleteFactory();
			try
			{
				// Only the key is needed; the delete factory wraps it in the DeleteFormSubType
				// call.
				Remove(deleteFactory, FormSubTypeID, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, deleteFactory);
			}
		}
		#endregion

		#region Save()
		/// <summary>
		/// This function is used to Save a FormSubType entity
		/// </summary>
		public void Save(FormSubType formSubType)
		{
			// The update factory sends the key along with every other column and serves as the
			// mapper on failure.
			FormSubTypeUpdateFactory saveFactory = new FormSubTypeUpdateFactory();
			try
			{
				Save(saveFactory, formSubType, null);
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
         			FormSubTypeServer exceptions.
         			===========================
				THIS CODE IS SINGLE KEY ONLY AND CAN HANDLE ONLY A SINGLE UNIQUE INDEX VIOLATION 

                		50000,1 : BusinessRuleViolation 
                		-	[FormSubTypeName] for Insert/Update may not be null.

                		50000,1 : BusinessRuleViolation - Unique Constraints on 
                		-  Name for Insert.
                		
                		50000,2 : ConcurrencyViolation  - for Lock.
          		*/

			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) 
			{
				// Only errors whose number equals SqlUserRaisedError get this far. Their state
				// picks the exception: ValidationError and ConcurrencyViolationError are handled,
				// and any other state leaves the switch and falls through to the generic failure
				// below.
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// State 1 = User Defined Business Rule Violation 
						string[] parts = ex.Errors[0].Message.Split(':');
						// The first error message is expected in the form parameter:text and is
						// split at every colon. For example, 'formSubTypeName:may not be null'
						// gives parts[0] 'formSubTypeName', which the mapper turns into
						// 'FormSubTypeName', and parts[1] 'may not be null'. Text after a second
						// colon is dropped. A name the mapper does not know raises its
						// ArgumentException in place of this exception.
						throw new BraveNor.LIMS.DAL.DataAccess.RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);

					// The concurrency exception keeps the server's full message, with the
					// SqlException as its inner exception.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:	
						// Concurrency Control
						throw new BraveNor.LIMS.DAL.DataAccess.ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// Any other error number, or an unhandled state, ends here, so the method never
			// returns normally.
			throw new BraveNor.LIMS.DAL.DataAccess.RepositoryFailureException(ex);
		}
	}
		#region FormSubTypeUpdateFactory

		/// <summary>
		/// Builds the UpdateFormSubType command from an entity. It also maps that command's
		/// parameter names to entity properties so that validation errors can name the right
		/// property.
		/// </summary>
		internal class FormSubTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<FormSubType>
		{
			#region ConstructUpdateCommand()
			public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, FormSubType formSubType)
			{
				DbCommand command = db.GetStoredProcCommand("UpdateFormSubType");
				// The key is added without a null check, unlike the columns below, because it
				// selects the row being updated.
				db.AddInParameter(command, "formSubTypeID", DbType.Int32, formSubType.FormSubTypeID);
				// Each nullable column follows the same pattern. When the property is null, the
				// parameter is added with only its type and no value; otherwise it carries the
				// entity's value.
				if (formSubType.FormSubTypeName == null)
					db.AddInParameter(command, "formSubTypeName", DbType.String);
				else
					db.AddInParameter(command, "formSubTypeName", DbType.String, formSubType.FormSubTypeName);
				if (formSubType.Flags == null)
					db.AddInParameter(command, "flags", DbType.Int32);
				else
					db.AddInParameter(command, "flags", DbType.Int32, formSubType.Flags);
				if (formSubType.CreatedOn == null)
					db.AddInParameter(command, "createdOn", DbType.DateTime);
				else
					db.AddInParameter(command, "createdOn", DbType.DateTime, formSubType.CreatedOn);
				if (formSubType.CreatedBy == null)
					db.AddInParameter(command, "createdBy", DbType.String);
				else
					db.AddInParameter(command, "createdBy", DbType.String, formSubType.CreatedBy);
				if (formSubType.LastUpdatedOn == null)
					db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
				else
					db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, formSubType.LastUpdatedOn);
				if (formSubType.LastUpdatedBy == null)
					db.AddInParameter(command, "lastUpdatedBy", DbType.String);
				else
					db.AddInParameter(command, "lastUpdatedBy", DbType.String, formSubType.LastUpdatedBy);
				// The command is returned unexecuted; the inherited Save runs it.
				return command;

			}
			#endregion

			#region MapDbParameterToBusinessEntityProperty()
			/// <summary>
			/// The keys are the exact, case-sensitive parameter names used in
			/// ConstructUpdateCommand, so renaming a parameter there needs the same change here.
			/// </summary>
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
				switch (dbParameter)
				{
					case "formSubTypeID":
						return "FormSubTypeID";
					case "formSubTypeName":
						return "FormSubTypeName";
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
					// An unknown name throws ArgumentException, with the unknown name given as the
					// exception's parameter name.
					default:
						throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
						      Generic.GenericResources.InvalidParameterName),dbParameter);
				}
			}
			#endregion
		}
		#endregion
		#region GetAllFromFormSubTypeFactory

		/// <summary>
		/// Summary description for GetAllFromFormSubTypeFactory
		/// </summary>
		internal class GetAllFromFormSubTypeFactory : IDomainObjectFactory<FormSubType>
		{
			/// <summary>
			/// Builds one entity from the row the reader is currently positioned on.
			/// </summary>
			public FormSubType Construct(IDataReader reader)
			{
				FormSubType entity = new FormSubType();
				int ordinal;

				// GetOrdinal throws if the result set lacks a column, so the procedure must return
				// every column read here. A NULL column leaves that property at the new entity's
				// default.
				ordinal = reader.GetOrdinal("FormSubTypeID");
				if (!reader.IsDBNull(ordinal))
					entity.FormSubTypeID = reader.GetInt32(ordinal);

				ordinal = reader.GetOrdinal("FormSubTypeName");
				if (!reader.IsDBNull(ordinal))
					entity.FormSubTypeName = reader.GetString(ordinal);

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
		#region GetAllFromFormSubTypeSelectionFactory

		/// <summary>
		/// Builds the parameterless GetAllFromFormSubType call; the identity argument is not used.
		/// </summary>
		internal sealed class GetAllFromFormSubTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
		{
			public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity)
			{
				return db.GetStoredProcCommand("GetAllFromFormSubType");
			}

			/// <summary>
			/// The command has no parameters, so every name is rejected with ArgumentException.
			/// </summary>
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
						      Generic.GenericResources.InvalidParameterName),dbParameter);
			}
		}
		#endregion
		#region GetFormSubTypeByFormSubTypeIDFactory

		/// <summary>
		/// Summary description for GetFormSubTypeByFormSubTypeIDFactory
		/// </summary>
		internal sealed class GetFormSubTypeByFormSubTypeIDFactory : IDomainObjectFactory<FormSubType>
		{
			/// <summary>
			/// Performs the same column-by-column copy as GetAllFromFormSubTypeFactory. Each
			/// factory must stay in step with its own procedure's result set.
			/// </summary>
			public FormSubType Construct(IDataReader reader)
			{
				FormSubType entity = new FormSubType();
				int ordinal;

				ordinal = reader.GetOrdinal("FormSubTypeID");
				if (!reader.IsDBNull(ordinal))
					entity.FormSubTypeID = reader.GetInt32(ordinal);

				ordinal = reader.GetOrdinal("FormSubTypeName");
				if (!reader.IsDBNull(ordinal))
					entity.FormSubTypeName = reader.GetString(ordinal);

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
		#region GetFormSubTypeByFormSubTypeIDSelectionFactory

		/// <summary>
		/// Builds GetFormSubTypeByFormSubTypeID with the key as its only parameter.
		/// </summary>
		internal sealed class GetFormSubTypeByFormSubTypeIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
		{
			public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int32 FormSubTypeID)
			{
				DbCommand command = db.GetStoredProcCommand("GetFormSubTypeByFormSubTypeID");
				// This parameter is spelled FormSubTypeID with a capital F, unlike the lowercase
				// names in the insert and update commands, and the mapper below matches this
				// spelling.
				db.AddInParameter(command, "FormSubTypeID", DbType.Int32, FormSubTypeID);
				return command;
			}

			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
				// The only name accepted is the single parameter above; any other name throws.
				if(dbParameter == "FormSubTypeID")
				{
					return "FormSubTypeID";
				}
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
						      Generic.GenericResources.InvalidParameterName),dbParameter);
			}
		}
		#endregion
		#region GetFormSubTypeSearchFactory

		/// <summary>
		/// Summary description for GetFormSubTypesearchFactory
		/// </summary>
		internal class GetFormSubTypeSearchFactory : IDomainObjectFactory<FormSubType>
		{
			/// <summary>
			/// This function is used to construct a object according to the row passed.
			/// </summary> 
			public FormSubType Construct(IDataReader reader)
			{
				FormSubType entity = new FormSubType();
				int ordinal;
				
				// The search result carries an extra RCount column, read first into the entity's
				// RCount. The remaining columns match the other reader factories.
				ordinal = reader.GetOrdinal("RCount");
				if (!reader.IsDBNull(ordinal))
					entity.RCount = reader.GetInt32(ordinal);

				ordinal = reader.GetOrdinal("FormSubTypeID");
				if (!reader.IsDBNull(ordinal))
					entity.FormSubTypeID = reader.GetInt32(ordinal);

				ordinal = reader.GetOrdinal("FormSubTypeName");
				if (!reader.IsDBNull(ordinal))
					entity.FormSubTypeName = reader.GetString(ordinal);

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
		#region GetFormSubTypeSearchIdentity

		/// <summary>
		/// Summary description for GetFormSubTypeSearchIdentity
		/// </summary>
		internal class GetFormSubTypeSearchIdentity 
		{
			/// <summary>
			/// Constructor
			/// </summary>
			public GetFormSubTypeSearchIdentity( 
				System.Int32? formSubTypeID,
				System.String formSubTypeName,
				System.Int32? flags,
				System.Int32? currentPage,
				System.Int32? pageSize,
				System.String sortBy)
			{
				// The constructor stores the search arguments unchanged, nulls included, so the
				// selection factory receives exactly what the caller passed to
				// GetFormSubTypeSearch.
				FormSubTypeID =  formSubTypeID;
				FormSubTypeName =  formSubTypeName;
				Flags =  flags;
				CurrentPage =  currentPage;
				PageSize =  pageSize;
				SortBy =  sortBy;
			}
			public  System.Int32? FormSubTypeID
			{
				get;
				set;
			}
			public  System.String FormSubTypeName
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
		#region GetFormSubTypeSearchSelectionFactory

		internal sealed class GetFormSubTypeSearchSelectionFactory : ISelectionFactory<GetFormSubTypeSearchIdentity>, IDbToBusinessEntityNameMapper
		{
			public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetFormSubTypeSearchIdentity domainObject)
			{
				DbCommand command = db.GetStoredProcCommand("GetFormSubTypeSearch");
				// Each argument is passed as given, with no null branch, so null criteria, paging
				// or sort values go to the procedure directly.
				db.AddInParameter(command, "formSubTypeID", DbType.Int32, domainObject.FormSubTypeID);
				db.AddInParameter(command, "formSubTypeName", DbType.String, domainObject.FormSubTypeName);
				db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
				db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
				db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
				db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
				return command;
			}

			/// <summary>
			/// Accepts only the six search parameter names used above; anything else throws
			/// ArgumentException.
			/// </summary>
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
						switch (dbParameter)
						{
							case "formSubTypeID":
								return "FormSubTypeID";
							case "formSubTypeName":
								return "FormSubTypeName";
							case "flags":
								return "Flags";
							case "currentPage":
								return "CurrentPage";
							case "pageSize":
								return "PageSize";
							case "sortBy":
								return "SortBy";
							default:
								throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,Generic.GenericResources.InvalidParameterName),dbParameter);
						}
			}
		}
		#endregion
		#region FormSubTypeInsertFactory

		/// <summary>
		/// Builds InsertFormSubType from an entity and copies the key that the procedure assigns
		/// back onto that entity.
		/// </summary>
		internal sealed class FormSubTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<FormSubType>
		{
			public DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, FormSubType formSubType)
			{
				DbCommand command = db.GetStoredProcCommand("InsertFormSubType");
				// The key is not sent as an input. Every other column uses the same null-or-value
				// pattern as the update factory.
				if (formSubType.FormSubTypeName == null)
					db.AddInParameter(command, "formSubTypeName", DbType.String);
				else
					db.AddInParameter(command, "formSubTypeName", DbType.String, formSubType.FormSubTypeName);
				if (formSubType.Flags == null)
					db.AddInParameter(command, "flags", DbType.Int32);
				else
					db.AddInParameter(command, "flags", DbType.Int32, formSubType.Flags);
				if (formSubType.CreatedOn == null)
					db.AddInParameter(command, "createdOn", DbType.DateTime);
				else
					db.AddInParameter(command, "createdOn", DbType.DateTime, formSubType.CreatedOn);
				if (formSubType.CreatedBy == null)
					db.AddInParameter(command, "createdBy", DbType.String);
				else
					db.AddInParameter(command, "createdBy", DbType.String, formSubType.CreatedBy);
				if (formSubType.LastUpdatedOn == null)
					db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
				else
					db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, formSubType.LastUpdatedOn);
				if (formSubType.LastUpdatedBy == null)
					db.AddInParameter(command, "lastUpdatedBy", DbType.String);
				else
					db.AddInParameter(command, "lastUpdatedBy", DbType.String, formSubType.LastUpdatedBy);
				// The new key comes back through an Int32 output parameter of size 4, added after
				// all the inputs.
				db.AddOutParameter(command, "formSubTypeID", DbType.Int32, 4);
				return command;
			}


			public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand command, FormSubType formSubType)
			{
				// Reads the output parameter by name and stores it on the entity, so the caller's
				// own object carries the new key. The cast throws InvalidCastException if the
				// procedure leaves the output as DBNull.
				Int32 newID = (Int32)db.GetParameterValue(command, "FormSubTypeID");
				formSubType.FormSubTypeID = newID;
			}
			/// <summary>
			/// Uses the same name table as the update factory's mapper, including formSubTypeID
			/// even though the insert sends it only as an output.
			/// </summary>
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
						switch (dbParameter)
						{
							case "formSubTypeID":
								return "FormSubTypeID";
							case "formSubTypeName":
								return "FormSubTypeName";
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
						      Generic.GenericResources.InvalidParameterName," "),dbParameter);
						}
			}
		}
		#endregion
		#region FormSubTypeDeleteFactory

		/// <summary>
		/// Builds DeleteFormSubType with the key as its only parameter. The mapper accepts only
		/// that parameter's name.
		/// </summary>
		internal sealed class FormSubTypeDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
		{
			#region ConstructDeleteCommand()
			public DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Int32 FormSubTypeID)
			{
				DbCommand command = db.GetStoredProcCommand("DeleteFormSubType");
				db.AddInParameter(command, "FormSubTypeID", DbType.Int32, FormSubTypeID);
				return command;

			}
			#endregion

			#region MapDbParameterToBusinessEntityProperty()
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
				if(dbParameter == "FormSubTypeID")
				{
					return "FormSubTypeID";
				}
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
						      Generic.GenericResources.InvalidParameterName," "),dbParameter);
			}
			#endregion

		}
		#endregion
}
