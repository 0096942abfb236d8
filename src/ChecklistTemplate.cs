using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess 
{
	#region ChecklistTemplateInsertFactory

	/// <summary>
	///   An insert factory for ChecklistTemplate data.
	///   You must provide a constructor that takes no argument.
	/// </summary>
	internal sealed class ChecklistTemplateInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ChecklistTemplate>
	{
		#region IInsertFactory<ChecklistTemplate> Members
		/// <summary>
		///   Constructs an instance of <see cref="DbCommand"/> for inserting ChecklistTemplate.
		/// </summary>
		/// <param name="db">The database instance.</param>
		/// <param name="checklistTemplate">ChecklistTemplate to create.</param>
		/// <returns>Constructed DbCommand.</returns>
		public DbCommand ConstructInsertCommand(Database db, ChecklistTemplate checklistTemplate)
		{
			// Builds the insert; the procedure returns the new key through the output parameter
			// added at the end.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertChecklistTemplate");

			// A null Name is still added, with no value, so the parameter list stays the same for
			// every call.
			if (checklistTemplate.Name == null)
				db.AddInParameter(dbCommand, "name", DbType.String);
			else
				db.AddInParameter(dbCommand, "name", DbType.String, checklistTemplate.Name);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, checklistTemplate.Active);
			if (!checklistTemplate.Flags.HasValue)
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int32, checklistTemplate.Flags);
			if (!checklistTemplate.CreatedOn.HasValue)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, checklistTemplate.CreatedOn);
			if (checklistTemplate.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", DbType.String, checklistTemplate.CreatedBy);
			if (!checklistTemplate.LastUpdatedOn.HasValue)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, checklistTemplate.LastUpdatedOn);
			if (checklistTemplate.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, checklistTemplate.LastUpdatedBy);
			// DivisionID is sent as Int16 with no null branch, unlike the update command, which
			// adds it without a value when it is unset.
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, checklistTemplate.DivisionID);

			// out parameters
			db.AddOutParameter(dbCommand, "checklistTemplateID", DbType.Int32, 4);

			return dbCommand;
		}

		/// <summary>
		///   Sets identity to the input ChecklistTemplate instance.
		/// </summary>
		/// <param name="db">The database instance.</param>
		/// <param name="command">Previously constructed DbCommand.</param>
		/// <param name="checklistTemplate">An ChecklistTemplate instance to set id to.</param>
		public void SetNewID(Database db, DbCommand command, ChecklistTemplate checklistTemplate)
		{
			// Reads the output parameter after the insert has run, so it must be called only after
			// execution. The cast to int throws if the value is DBNull.
			int ChecklistTemplateID = (int)db.GetParameterValue(command, "ChecklistTemplateID");
			// Writes the key back onto the same instance, so the caller's object holds its new id
			// after Add returns.
			checklistTemplate.ChecklistTemplateID = ChecklistTemplateID;
		}

		/// <summary>
		///   Maps database parameter name to a business object property name.
		///   This mapping is used to map parameter name raised from thrown 
		///   SqlException to a business object property name in order to find 
		///   Enterprise Library validation configuration for the property.
		/// </summary>
		/// <param name="dbParameter">Name of the database parameter.</param>
		/// <returns>A name of the business object property.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Also maps the output id parameter, so an error raised against it still resolves to a
			// property.
			switch (dbParameter)
			{
				case "checklistTemplateID": return "ChecklistTemplateID";
				case "name": return "Name";
				case "active": return "Active";
				case "flags": return "Flags";
				case "createdOn": return "CreatedOn";
				case "createdBy": return "CreatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "divisionID": return "DivisionID";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
	#endregion

#if false // Repeat: ChecklistTemplateUpdateFactory.cs builds (same procedure and parameters).
	#region ChecklistTemplateUpdateFactory

	/// <summary>
	///   An update factory for ChecklistTemplate data.
	///   You must provide a constructor that takes no argument.
	/// </summary>
	internal class ChecklistTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ChecklistTemplate>
	{
	    /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="checklistTemplate">The checklist template.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructUpdateCommand(Database db, ChecklistTemplate checklistTemplate)
		{
			// Sends every column together with the id, so the update replaces the whole row with
			// the entity's values.
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateChecklistTemplate");

			db.AddInParameter(dbCommand, "checklistTemplateID", DbType.Int32, checklistTemplate.ChecklistTemplateID);
    		if (checklistTemplate.Name == null)
                db.AddInParameter(dbCommand, "name", DbType.String);
            else
    			db.AddInParameter(dbCommand, "name", DbType.String, checklistTemplate.Name);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, checklistTemplate.Active);
            if (!checklistTemplate.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
    			db.AddInParameter(dbCommand, "flags", DbType.Int32, checklistTemplate.Flags);
            if (!checklistTemplate.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
    			db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, checklistTemplate.CreatedOn);
    			if (checklistTemplate.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
    			db.AddInParameter(dbCommand, "createdBy", DbType.String, checklistTemplate.CreatedBy);
            if (!checklistTemplate.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
    			db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, checklistTemplate.LastUpdatedOn);
    			if (checklistTemplate.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
    			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, checklistTemplate.LastUpdatedBy);
            // An unset DivisionID is sent with no value instead of being omitted, keeping the
            // parameter set fixed.
            if (!checklistTemplate.DivisionID.HasValue)
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            else
    			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, checklistTemplate.DivisionID);

			return dbCommand;
		}

		/// <summary>
		///   Maps database parameter name to a business object property name.
		///   This mapping is used to map parameter name raised from thrown 
		///   SqlException to a business object property name in order to find 
		///   Enterprise Library validation configuration for the property.
		/// </summary>
		/// <param name="dbParameter">Name of the database parameter.</param>
		/// <returns>A name of the business object property.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "checklistTemplateID": return "ChecklistTemplateID";
				case "name": return "Name";
				case "active": return "Active";
				case "flags": return "Flags";
				case "createdOn": return "CreatedOn";
				case "createdBy": return "CreatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "divisionID": return "DivisionID";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
	#endregion
#endif

	#region ChecklistTemplateDeleteFactory

	/// <summary>
	///   Delete factory. 
	///   Builds a DbCommand for deleting an instance of ChecklistTemplate by its id.
	/// </summary>
	internal sealed class ChecklistTemplateDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int> Members

		/// <summary>
		/// Deletes by id only. Whether removal cascades to the template-question links is decided
		/// by the procedure.
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, int ChecklistTemplateID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteChecklistTemplate");
			db.AddInParameter(dbCommand, "ChecklistTemplateID", DbType.Int32, ChecklistTemplateID);
			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Only the single id parameter can be mapped; any other name throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "ChecklistTemplateID")
				return "ChecklistTemplateID";

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
	#endregion

#if false // Repeats: GetAllFromChecklistTemplateFactory.cs, GetAllFromChecklistTemplateSelectionFactory.cs, GetChecklistTemplateByChecklistTemplateIDFactory.cs,
// GetChecklistTemplateByChecklistTemplateIDSelectionFactory.cs, GetChecklistTemplateSearchFactory.cs (factory, identity, selection factory),
// ProcessManyChecklistTemplateXMLFactory.cs (the fuller copy: it reads ActionRequired) and ProcessManyChecklistTemplateXMLSelectionFactory.cs build.
	#region GetAllFromChecklistTemplateFactory

	/// <summary>
	///   A factory for ChecklistTemplate data.
	///   You must provide a constructor that takes no argument.
	/// </summary>
	internal class GetAllFromChecklistTemplateFactory : IDomainObjectFactory<ChecklistTemplate>
	{
		#region IDomainObjectFactory<ChecklistTemplate> Members

		/// <summary>
		/// Implemented explicitly, so it can be called only through the IDomainObjectFactory
		/// interface, as the repository does.
		/// </summary>
		ChecklistTemplate IDomainObjectFactory<ChecklistTemplate>.Construct(System.Data.IDataReader reader)
		{
			ChecklistTemplate entity = new ChecklistTemplate();
			int checklistTemplateIDOrdinal = reader.GetOrdinal("ChecklistTemplateID");
			if (!reader.IsDBNull(checklistTemplateIDOrdinal))
				entity.ChecklistTemplateID = reader.GetInt32(checklistTemplateIDOrdinal);

			int nameOrdinal = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(nameOrdinal))
				entity.Name = reader.GetString(nameOrdinal);

			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
				entity.Active = reader.GetBoolean(activeOrdinal);

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
				entity.Flags = reader.GetInt32(flagsOrdinal);

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
				entity.CreatedOn = reader.GetDateTime(createdOnOrdinal);

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
				entity.CreatedBy = reader.GetString(createdByOrdinal);

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
				entity.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
				entity.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

			// DivisionID is read with GetInt16 to match the smallint mapping used when writing, so
			// the column must stay a 16-bit type.
			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
				entity.DivisionID = reader.GetInt16(divisionIDOrdinal);

			return entity;
		}

		#endregion
	}
	#endregion

	#region GetAllFromChecklistTemplateSelectionFactory

	/// <summary>
	///   Default selection factory. 
	///   Builds a DbCommand for selecting all instances of ChecklistTemplate.
	/// </summary>
	internal sealed class GetAllFromChecklistTemplateSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members

		/// <summary>
		/// The get-all procedure takes no input, so the NullableIdentity argument is not used.
		/// </summary>
		DbCommand ISelectionFactory<NullableIdentity>.ConstructSelectCommand(Database db, NullableIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetAllFromChecklistTemplate");
			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// No parameters exist to map, so this always throws.
		/// </summary>
		string IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
	#endregion

	#region GetChecklistTemplateByChecklistTemplateIDFactory

	/// <summary>
	///   A factory for ChecklistTemplate data.
	///   You must provide a constructor that takes no argument.
	/// </summary>
	internal sealed class GetChecklistTemplateByChecklistTemplateIDFactory : IDomainObjectFactory<ChecklistTemplate>
	{
		#region IDomainObjectFactory<ChecklistTemplate> Members

		/// <summary>
		/// Maps the row from the id lookup; NULL columns keep the entity's defaults.
		/// </summary>
		ChecklistTemplate IDomainObjectFactory<ChecklistTemplate>.Construct(System.Data.IDataReader reader)
		{
			ChecklistTemplate entity = new ChecklistTemplate();

			int checklistTemplateIDOrdinal = reader.GetOrdinal("ChecklistTemplateID");
			if (!reader.IsDBNull(checklistTemplateIDOrdinal))
				entity.ChecklistTemplateID = reader.GetInt32(checklistTemplateIDOrdinal);

			int nameOrdinal = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(nameOrdinal))
				entity.Name = reader.GetString(nameOrdinal);

			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
				entity.Active = reader.GetBoolean(activeOrdinal);

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
				entity.Flags = reader.GetInt32(flagsOrdinal);

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
				entity.CreatedOn = reader.GetDateTime(createdOnOrdinal);

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
				entity.CreatedBy = reader.GetString(createdByOrdinal);

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
				entity.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
				entity.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
				entity.DivisionID = reader.GetInt16(divisionIDOrdinal);

			return entity;
		}

		#endregion
	}
	#endregion

	#region GetChecklistTemplateByChecklistTemplateIDSelectionFactory

	/// <summary>
	///   Default selection factory. 
	///   Builds a DbCommand for selecting an instance of ChecklistTemplate by its id.
	/// </summary>
	internal sealed class GetChecklistTemplateByChecklistTemplateIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<int> Members

		/// <summary>
		/// The capitalised parameter name must match both the procedure and the mapper below.
		/// </summary>
		DbCommand ISelectionFactory<int>.ConstructSelectCommand(Database db, int ChecklistTemplateID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetChecklistTemplateByChecklistTemplateID");
			db.AddInParameter(dbCommand, "ChecklistTemplateID", DbType.Int32, ChecklistTemplateID);
			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		string IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "ChecklistTemplateID")
				return "ChecklistTemplateID";

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
	#endregion

	#region GetChecklistTemplateSearchFactory

	/// <summary>
	///   A factory for ChecklistTemplate data.
	///   You must provide a constructor that takes no argument.
	/// </summary>
	internal class GetChecklistTemplateSearchFactory : IDomainObjectFactory<ChecklistTemplate>
	{
		#region IDomainObjectFactory<ChecklistTemplate> Members

		/// <summary>
		/// Search results add RCount to each row. The procedure must return it even when no filter
		/// is set, or GetOrdinal throws.
		/// </summary>
		ChecklistTemplate IDomainObjectFactory<ChecklistTemplate>.Construct(System.Data.IDataReader reader)
		{
			ChecklistTemplate entity = new ChecklistTemplate();

            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
                entity.RCount = reader.GetInt32(rCountOrdinal);

			int checklistTemplateIDOrdinal = reader.GetOrdinal("ChecklistTemplateID");
			if (!reader.IsDBNull(checklistTemplateIDOrdinal))
				entity.ChecklistTemplateID = reader.GetInt32(checklistTemplateIDOrdinal);

			int nameOrdinal = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(nameOrdinal))
				entity.Name = reader.GetString(nameOrdinal);

			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
				entity.Active = reader.GetBoolean(activeOrdinal);

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
				entity.Flags = reader.GetInt32(flagsOrdinal);

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
				entity.CreatedOn = reader.GetDateTime(createdOnOrdinal);

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
				entity.CreatedBy = reader.GetString(createdByOrdinal);

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
				entity.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
				entity.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
				entity.DivisionID = reader.GetInt16(divisionIDOrdinal);

			return entity;
		}

		#endregion
	}
	#endregion

	#region GetChecklistTemplateSearchIdentity
	/// <summary>
	/// Carries the template search filters and paging. DivisionID is short so that it matches the
	/// Int16 parameter.
	/// </summary>
	internal class GetChecklistTemplateSearchIdentity
	{
		public GetChecklistTemplateSearchIdentity(string name, bool? active, int? flags, short? divisionID, int? currentPage, int? pageSize, string sortBy)
		{
			Name = name;
			Active = active;
			Flags = flags;
			DivisionID = divisionID;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public string Name {get; set;}
		public bool? Active {get; set;}
		public int? Flags {get; set;}
		public short? DivisionID {get; set;}
		public int? CurrentPage {get; set;}
		public int? PageSize {get; set;}
		public string SortBy {get; set;}
	}
	#endregion

	#region GetChecklistTemplateSearchSelectionFactory

	/// <summary>
	///   Default selection factory. 
	///   Builds a DbCommand for searching instances of ChecklistTemplate.
	/// </summary>
	internal sealed class GetChecklistTemplateSearchSelectionFactory : ISelectionFactory<GetChecklistTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetChecklistTemplateSearchIdentity> Members

		/// <summary>
		/// Filters go through unchanged; how unset values are handled is left to
		/// GetChecklistTemplateSearch.
		/// </summary>
		DbCommand ISelectionFactory<GetChecklistTemplateSearchIdentity>.ConstructSelectCommand(Database db, GetChecklistTemplateSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetChecklistTemplateSearch");
			db.AddInParameter(dbCommand, "name", DbType.String, domainObject.Name);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps only the search parameters, matching the names added in the command above.
		/// </summary>
		string IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "name": return "Name";
				case "active": return "Active";
				case "flags": return "Flags";
				case "divisionID": return "DivisionID";
				case "currentPage": return "CurrentPage";
				case "pageSize": return "PageSize";
				case "sortBy": return "SortBy";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
	#endregion

	#region ProcessManyChecklistTemplateXMLFactory

	/// <summary>
	///   A factory for ChecklistTemplate data.
	///   You must provide a constructor that takes no argument.
	/// </summary>
	internal class ProcessManyChecklistTemplateXMLFactory : IDomainObjectFactory<ChecklistTemplate>
	{
		#region IDomainObjectFactory<ChecklistTemplate> Members

		/// <summary>
		/// Reads the rows that the XML batch procedure returns, using the same column set as the
		/// get-all factory.
		/// </summary>
		ChecklistTemplate IDomainObjectFactory<ChecklistTemplate>.Construct(System.Data.IDataReader reader)
		{
			ChecklistTemplate entity = new ChecklistTemplate();

			int checklistTemplateIDOrdinal = reader.GetOrdinal("ChecklistTemplateID");
			if (!reader.IsDBNull(checklistTemplateIDOrdinal))
				entity.ChecklistTemplateID = reader.GetInt32(checklistTemplateIDOrdinal);

			int nameOrdinal = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(nameOrdinal))
				entity.Name = reader.GetString(nameOrdinal);

			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
				entity.Active = reader.GetBoolean(activeOrdinal);

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
				entity.Flags = reader.GetInt32(flagsOrdinal);

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
				entity.CreatedOn = reader.GetDateTime(createdOnOrdinal);

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
				entity.CreatedBy = reader.GetString(createdByOrdinal);

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
				entity.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
				entity.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
				entity.DivisionID = reader.GetInt16(divisionIDOrdinal);

			return entity;
		}

		#endregion
	}
	#endregion

	#region ProcessManyChecklistTemplateXMLSelectionFactory

	/// <summary>
	///   Default selection factory. 
	///   Builds a DbCommand for processing many instances of ChecklistTemplate from XML.
	/// </summary>
	internal sealed class ProcessManyChecklistTemplateXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<string> Members

		/// <summary>
		/// The batch is one XML string, and its format is defined by the procedure.
		/// </summary>
		DbCommand ISelectionFactory<string>.ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyChecklistTemplateXML");
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps only "XML". The ArgumentException carries the bare parameter name as its message.
		/// </summary>
		string IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            switch (dbParameter)
			{
			    case "XML": return "XML";
                default: throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
	#endregion
#endif

	#region ChecklistTemplateRepository

	/// <summary>
	///   Repository for ChecklistTemplate.
	/// </summary>
	public sealed class ChecklistTemplateRepository : Repository<ChecklistTemplate>
	{
		#region Constructors

		/// <summary>
		///   Initializes an instance of Repository class.
		/// </summary>
		/// <param name="databaseName">
		///   A name of the database that queries will be executed against.
		///   Typically an instance of <see cref="RepositoryHelper"/> class is used to provide a database name.
		/// </param>
		public ChecklistTemplateRepository(string databaseName) : base(databaseName) { }

		#endregion

		#region Public Methods
        /// <summary>
        /// Each public method catches only SqlException and passes it to HandleSqlException, which
        /// throws on every path. The fallback return after the catch is therefore never reached and
        /// only satisfies the compiler.
        /// </summary>
        public List<ChecklistTemplate> GetAllFromChecklistTemplate()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromChecklistTemplateSelectionFactory();
            try
            {
                NullableIdentity domainObject = new NullableIdentity();
                // The get-all call is run against a new, empty NullableIdentity, since the
                // procedure takes no input.
                return Find(selectionFactory, new GetAllFromChecklistTemplateFactory(), domainObject, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ChecklistTemplate>();
        }
        /// <summary>
        /// For a missing id the result depends on FindOne; no empty entity is created here for that
        /// case.
        /// </summary>
        public ChecklistTemplate GetChecklistTemplateByChecklistTemplateID(int ChecklistTemplateIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetChecklistTemplateByChecklistTemplateIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetChecklistTemplateByChecklistTemplateIDFactory(), ChecklistTemplateIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new ChecklistTemplate();
        }
        /// <summary>
        /// Arguments are packed in the order the identity constructor expects. Swapping any two
        /// same-typed arguments would send the wrong filter without any error.
        /// </summary>
        public List<ChecklistTemplate> GetChecklistTemplateSearch(string name, bool? active, int? flags, short? divisionID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetChecklistTemplateSearchIdentity> selectionFactory = new GetChecklistTemplateSearchSelectionFactory();
            try
            {
                GetChecklistTemplateSearchIdentity domainObject = new GetChecklistTemplateSearchIdentity(name, active, flags, divisionID, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetChecklistTemplateSearchFactory(), domainObject, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ChecklistTemplate>();
        }

		/// <summary>
		///   Adds a new ChecklistTemplate instance to the database.
		/// </summary>
		/// <param name="checklistTemplate">The ChecklistTemplate instance to add.</param>
        public void Add(ChecklistTemplate checklistTemplate)
		{
			// The concrete type is kept, not the interface, because the same object is also used
			// as the error-name mapper.
			ChecklistTemplateInsertFactory insertFactory = new ChecklistTemplateInsertFactory();
            try
			{
                // After this call the instance holds its new id through SetNewID.
                Add(insertFactory, checklistTemplate, null);
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, insertFactory);
			}
		}

		/// <summary>
		///   Removes an existing ChecklistTemplate from the database.
		/// </summary>
		/// <param name="ChecklistTemplateID">The id of the ChecklistTemplate to remove.</param>
        public void Remove(int ChecklistTemplateID)
		{
			IDeleteFactory<int> deleteFactory = new ChecklistTemplateDeleteFactory();
            try
			{
                Remove(deleteFactory, ChecklistTemplateID, null);
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, deleteFactory);
			}
		}

		/// <summary>
		///   Saves an existing ChecklistTemplate to the database.
		/// </summary>
		/// <param name="checklistTemplate">The ChecklistTemplate instance to save.</param>
        public void Save(ChecklistTemplate checklistTemplate)
        {
            // A concurrency error from the update procedure becomes ConcurrencyViolationException
            // through HandleSqlException.
            ChecklistTemplateUpdateFactory updateFactory = new ChecklistTemplateUpdateFactory();
            try
            {
                Save(updateFactory, checklistTemplate, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        /// <summary>
        /// Returns the rows the batch procedure reports back, mapped with the batch row factory.
        /// </summary>
        public List<ChecklistTemplate> ProcessManyChecklistTemplateXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyChecklistTemplateXMLSelectionFactory();
            try
            {
                return Find(selectionFactory, new ProcessManyChecklistTemplateXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ChecklistTemplate>();
        }
		#endregion

		#region Private Methods

		/// <summary>
		/// Converts SqlException into repository exceptions and never returns normally. The mapper
		/// passed in must be the factory that built the failing command, so that error names
		/// resolve against its own parameters.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			//  Validation errors
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				//  Validation error
				if (ex.State == SQLServer.ErrorCodes.ValidationError)
				{
					// A validation message is expected as "parameterName:text". Only the first
					// error is read. A message with no colon makes errorToken[1] throw
					// IndexOutOfRangeException, and a colon inside the text cuts it short.
					string[] errorToken = ex.Errors[0].Message.Split(':');
					// The parameter name is turned into a property name so that validation
					// configuration can be found by property. If the name cannot be mapped,
					// ArgumentException is thrown instead of the validation error.
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorToken[0]), errorToken[1], ex);
				}

				//  Concurrency error
				if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
					throw new ConcurrencyViolationException(ex.Message, ex);
			}

			// Anything other than error 50000 with state 1 or 2, including other states of 50000,
			// is reported as a general repository failure.
			throw new RepositoryFailureException(ex);
		}
		#endregion
	}

	#endregion
}
