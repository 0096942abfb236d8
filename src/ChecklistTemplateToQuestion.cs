/*
 * Builds stored-procedure commands and maps result rows for the ChecklistTemplateToQuestion link
 * entity, which carries both a ChecklistQuestionID and a ChecklistTemplateID. Each operation pairs
 * a command factory with a row factory. The command factory turns one argument (an entity, an id,
 * a search identity or an XML string) into a DbCommand for one named procedure, and the row
 * factory's Construct reads one reader row into a new entity. The command factories also serve as
 * name mappers, turning a procedure parameter name back into an entity property name, so each
 * mapper only knows the parameters its own command adds. None of the factories hold fields, so an
 * instance can be reused for many commands with no shared state between calls.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess 
{
	#region ChecklistTemplateToQuestionUpdateFactory

	/// <summary>
	///   An update factory for ChecklistTemplateToQuestion data.
	///   You must provide a constructor that takes no argument.
	/// </summary>
	internal class ChecklistTemplateToQuestionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ChecklistTemplateToQuestion>
	{
	    /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="checklistTemplateToQuestion">The checklist template to question.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructUpdateCommand(Database db, ChecklistTemplateToQuestion checklistTemplateToQuestion)
		{
			// Every column the entity holds is sent together with the row id, so the update passes
			// the full set of values rather than only the changed ones.
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateChecklistTemplateToQuestion");

			// The id, both foreign ids and Active are always added with a value. Only the nullable
			// columns below get a separate branch for the unset case.
			db.AddInParameter(dbCommand, "checklistTemplateToQuestionID", DbType.Int32, checklistTemplateToQuestion.ChecklistTemplateToQuestionID);
			db.AddInParameter(dbCommand, "checklistQuestionID", DbType.Int32, checklistTemplateToQuestion.ChecklistQuestionID);
			db.AddInParameter(dbCommand, "checklistTemplateID", DbType.Int32, checklistTemplateToQuestion.ChecklistTemplateID);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, checklistTemplateToQuestion.Active);
            // An unset Flags is still added, just without a value, so the procedure receives the
            // same parameter list on every call. The dates and user names below follow the same
            // pattern.
            if (!checklistTemplateToQuestion.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
    			db.AddInParameter(dbCommand, "flags", DbType.Int32, checklistTemplateToQuestion.Flags);
            if (!checklistTemplateToQuestion.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
    			db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, checklistTemplateToQuestion.CreatedOn);
    			// Strings are tested against null rather than HasValue. An empty string is not
    			// null, so it is passed as an actual value.
    			if (checklistTemplateToQuestion.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
    			db.AddInParameter(dbCommand, "createdBy", DbType.String, checklistTemplateToQuestion.CreatedBy);
            if (!checklistTemplateToQuestion.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
    			db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, checklistTemplateToQuestion.LastUpdatedOn);
    			if (checklistTemplateToQuestion.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
    			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, checklistTemplateToQuestion.LastUpdatedBy);

			// Nothing is executed here. The command is only built and handed back.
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
			// Maps the nine parameter names the update command adds, from lower camel case to
			// property names. The switch is case-sensitive, so "checklistQuestionID" gives
			// "ChecklistQuestionID", while "ChecklistQuestionID" falls through to the exception.
			switch (dbParameter)
			{
				case "checklistTemplateToQuestionID": return "ChecklistTemplateToQuestionID";
				case "checklistQuestionID": return "ChecklistQuestionID";
				case "checklistTemplateID": return "ChecklistTemplateID";
				case "active": return "Active";
				case "flags": return "Flags";
				case "createdOn": return "CreatedOn";
				case "createdBy": return "CreatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "lastUpdatedBy": return "LastUpdatedBy";
				// The formatted resource text becomes the exception message, and the unmatched
				// parameter name is passed as the ArgumentException's parameter name.
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
	#endregion

	#region GetAllFromChecklistTemplateToQuestionFactory

	/// <summary>
	///   A factory for ChecklistTemplateToQuestion data.
	///   You must provide a constructor that takes no argument.
	/// </summary>
	internal class GetAllFromChecklistTemplateToQuestionFactory : IDomainObjectFactory<ChecklistTemplateToQuestion>
	{
		#region IDomainObjectFactory<ChecklistTemplateToQuestion> Members

		/// <summary>
		/// Public here, so it can be called directly as well as through IDomainObjectFactory.
		/// Columns are found by name, so their order in the result set does not matter, but every
		/// named column must be present or GetOrdinal throws.
		/// </summary>
		public ChecklistTemplateToQuestion Construct(System.Data.IDataReader reader)
		{
			// A new entity is made for each row. A NULL column leaves the matching property at
			// whatever the entity's constructor set.
			ChecklistTemplateToQuestion entity = new ChecklistTemplateToQuestion();

			int checklistTemplateToQuestionIDOrdinal = reader.GetOrdinal("ChecklistTemplateToQuestionID");
			// IsDBNull is checked before each typed read because the typed getters throw on a NULL
			// value instead of returning a default.
			if (!reader.IsDBNull(checklistTemplateToQuestionIDOrdinal))
				entity.ChecklistTemplateToQuestionID = reader.GetInt32(checklistTemplateToQuestionIDOrdinal);

			int checklistQuestionIDOrdinal = reader.GetOrdinal("ChecklistQuestionID");
			if (!reader.IsDBNull(checklistQuestionIDOrdinal))
				entity.ChecklistQuestionID = reader.GetInt32(checklistQuestionIDOrdinal);

			int checklistTemplateIDOrdinal = reader.GetOrdinal("ChecklistTemplateID");
			if (!reader.IsDBNull(checklistTemplateIDOrdinal))
				entity.ChecklistTemplateID = reader.GetInt32(checklistTemplateIDOrdinal);

			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
				entity.Active = reader.GetBoolean(activeOrdinal);

			int flagsOrdinal = reader.GetOrdinal("Flags");
			// The typed getters do not convert. Flags must come back as a 32-bit integer column,
			// for example, because a smallint column would make GetInt32 throw.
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

			return entity;
		}

		#endregion
	}
	#endregion

	#region GetAllFromChecklistTemplateToQuestionSelectionFactory

	/// <summary>
	///   Default selection factory. 
	///   Builds a DbCommand for selecting all instances of ChecklistTemplateToQuestion.
	/// </summary>
	internal sealed class GetAllFromChecklistTemplateToQuestionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members

		/// <summary>
		/// The NullableIdentity argument is not used, because the get-all procedure is given no
		/// parameters.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromChecklistTemplateToQuestion");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The command has no parameters to map, so every name, including an empty one, throws.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
	#endregion

	#region GetChecklistTemplateToQuestionByChecklistTemplateToQuestionIDFactory

	/// <summary>
	///   A factory for ChecklistTemplateToQuestion data.
	///   You must provide a constructor that takes no argument.
	/// </summary>
	internal sealed class GetChecklistTemplateToQuestionByChecklistTemplateToQuestionIDFactory : IDomainObjectFactory<ChecklistTemplateToQuestion>
	{
		#region IDomainObjectFactory<ChecklistTemplateToQuestion> Members

		/// <summary>
		/// Reads the single row of the id lookup with the same column set as the get-all factory.
		/// If the procedure's columns change, both factories must change together.
		/// </summary>
		public ChecklistTemplateToQuestion Construct(System.Data.IDataReader reader)
		{
			ChecklistTemplateToQuestion entity = new ChecklistTemplateToQuestion();

			int checklistTemplateToQuestionIDOrdinal = reader.GetOrdinal("ChecklistTemplateToQuestionID");
			if (!reader.IsDBNull(checklistTemplateToQuestionIDOrdinal))
				entity.ChecklistTemplateToQuestionID = reader.GetInt32(checklistTemplateToQuestionIDOrdinal);

			int checklistQuestionIDOrdinal = reader.GetOrdinal("ChecklistQuestionID");
			if (!reader.IsDBNull(checklistQuestionIDOrdinal))
				entity.ChecklistQuestionID = reader.GetInt32(checklistQuestionIDOrdinal);

			int checklistTemplateIDOrdinal = reader.GetOrdinal("ChecklistTemplateID");
			if (!reader.IsDBNull(checklistTemplateIDOrdinal))
				entity.ChecklistTemplateID = reader.GetInt32(checklistTemplateIDOrdinal);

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

			return entity;
		}

		#endregion
	}
	#endregion

	#region GetChecklistTemplateToQuestionByChecklistTemplateToQuestionIDSelectionFactory

	/// <summary>
	///   Default selection factory. 
	///   Builds a DbCommand for selecting an instance of ChecklistTemplateToQuestion by its id.
	/// </summary>
	internal sealed class GetChecklistTemplateToQuestionByChecklistTemplateToQuestionIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<int> Members

		/// <summary>
		/// The parameter name is capitalised here, unlike the lower camel case names of the update
		/// and search commands. The mapper below uses the same spelling, so both must be changed
		/// together.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, int ChecklistTemplateToQuestionID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetChecklistTemplateToQuestionByChecklistTemplateToQuestionID");
			db.AddInParameter(dbCommand, "ChecklistTemplateToQuestionID", DbType.Int32, ChecklistTemplateToQuestionID);
			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only this exact, case-sensitive name maps; anything else throws ArgumentException.
			if (dbParameter == "ChecklistTemplateToQuestionID")
				return "ChecklistTemplateToQuestionID";

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
	#endregion

	#region GetChecklistTemplateToQuestionSearchFactory

	/// <summary>
	///   A factory for ChecklistTemplateToQuestion data.
	///   You must provide a constructor that takes no argument.
	/// </summary>
	internal class GetChecklistTemplateToQuestionSearchFactory : IDomainObjectFactory<ChecklistTemplateToQuestion>
	{
		#region IDomainObjectFactory<ChecklistTemplateToQuestion> Members

		/// <summary>
		/// Search rows carry an extra RCount column besides the entity columns. The procedure must
		/// return it on every row, or GetOrdinal throws before any other column is read.
		/// </summary>
		public ChecklistTemplateToQuestion Construct(System.Data.IDataReader reader)
		{
			ChecklistTemplateToQuestion entity = new ChecklistTemplateToQuestion();

            // RCount is read as a 32-bit integer and stored on each entity. The value comes from
            // the procedure, and nothing here derives or checks it.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
                entity.RCount = reader.GetInt32(rCountOrdinal);

			int checklistTemplateToQuestionIDOrdinal = reader.GetOrdinal("ChecklistTemplateToQuestionID");
			if (!reader.IsDBNull(checklistTemplateToQuestionIDOrdinal))
				entity.ChecklistTemplateToQuestionID = reader.GetInt32(checklistTemplateToQuestionIDOrdinal);

			int checklistQuestionIDOrdinal = reader.GetOrdinal("ChecklistQuestionID");
			if (!reader.IsDBNull(checklistQuestionIDOrdinal))
				entity.ChecklistQuestionID = reader.GetInt32(checklistQuestionIDOrdinal);

			int checklistTemplateIDOrdinal = reader.GetOrdinal("ChecklistTemplateID");
			if (!reader.IsDBNull(checklistTemplateIDOrdinal))
				entity.ChecklistTemplateID = reader.GetInt32(checklistTemplateIDOrdinal);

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

			return entity;
		}

		#endregion
	}
	#endregion

	#region GetChecklistTemplateToQuestionSearchIdentity
	/// <summary>
	/// Carries the search filters and paging values to the selection factory. Every member can be
	/// left unset: the value types are nullable and the string can be null.
	/// </summary>
	internal class GetChecklistTemplateToQuestionSearchIdentity
	{
		/// <summary>
		/// The two leading arguments are both int?, so swapping them still compiles. A call such as
		/// (5, 9, ...) filters on question 5 within template 9, and the swapped order would
		/// silently search question 9 in template 5.
		/// </summary>
		public GetChecklistTemplateToQuestionSearchIdentity(int? checklistQuestionID, int? checklistTemplateID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ChecklistQuestionID = checklistQuestionID;
			ChecklistTemplateID = checklistTemplateID;
			Active = active;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? ChecklistQuestionID {get; set;}
		public int? ChecklistTemplateID {get; set;}
		public bool? Active {get; set;}
		public int? Flags {get; set;}
		public int? CurrentPage {get; set;}
		public int? PageSize {get; set;}
		public string SortBy {get; set;}
	}
	#endregion

	#region GetChecklistTemplateToQuestionSearchSelectionFactory

	/// <summary>
	///   Default selection factory. 
	///   Builds a DbCommand for searching instances of ChecklistTemplateToQuestion.
	/// </summary>
	internal sealed class GetChecklistTemplateToQuestionSearchSelectionFactory : ISelectionFactory<GetChecklistTemplateToQuestionSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetChecklistTemplateToQuestionSearchIdentity> Members

		/// <summary>
		/// Each filter and paging value is added even when it is null, and none are checked here.
		/// How unset filters, page numbers and sizes are treated is decided by
		/// GetChecklistTemplateToQuestionSearch.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetChecklistTemplateToQuestionSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetChecklistTemplateToQuestionSearch");
			db.AddInParameter(dbCommand, "checklistQuestionID", DbType.Int32, domainObject.ChecklistQuestionID);
			db.AddInParameter(dbCommand, "checklistTemplateID", DbType.Int32, domainObject.ChecklistTemplateID);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			// SortBy is passed through as a plain string, and what it may contain is defined by
			// the procedure.
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Covers only the seven parameters the search command adds. Names used by the update
		/// command, such as "createdOn", throw here.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "checklistQuestionID": return "ChecklistQuestionID";
				case "checklistTemplateID": return "ChecklistTemplateID";
				case "active": return "Active";
				case "flags": return "Flags";
				case "currentPage": return "CurrentPage";
				case "pageSize": return "PageSize";
				case "sortBy": return "SortBy";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
	#endregion

	#region ProcessManyChecklistTemplateToQuestionXMLFactory

	/// <summary>
	///   A factory for ChecklistTemplateToQuestion data.
	///   You must provide a constructor that takes no argument.
	/// </summary>
	internal class ProcessManyChecklistTemplateToQuestionXMLFactory : IDomainObjectFactory<ChecklistTemplateToQuestion>
	{
		#region IDomainObjectFactory<ChecklistTemplateToQuestion> Members

		/// <summary>
		/// Reads the rows the XML batch procedure returns. These carry the get-all columns plus
		/// ActionRequired, so that column must be in the result set or GetOrdinal throws.
		/// </summary>
		public ChecklistTemplateToQuestion Construct(System.Data.IDataReader reader)
		{
			ChecklistTemplateToQuestion entity = new ChecklistTemplateToQuestion();

			int checklistTemplateToQuestionIDOrdinal = reader.GetOrdinal("ChecklistTemplateToQuestionID");
			if (!reader.IsDBNull(checklistTemplateToQuestionIDOrdinal))
				entity.ChecklistTemplateToQuestionID = reader.GetInt32(checklistTemplateToQuestionIDOrdinal);

			int checklistQuestionIDOrdinal = reader.GetOrdinal("ChecklistQuestionID");
			if (!reader.IsDBNull(checklistQuestionIDOrdinal))
				entity.ChecklistQuestionID = reader.GetInt32(checklistQuestionIDOrdinal);

			int checklistTemplateIDOrdinal = reader.GetOrdinal("ChecklistTemplateID");
			if (!reader.IsDBNull(checklistTemplateIDOrdinal))
				entity.ChecklistTemplateID = reader.GetInt32(checklistTemplateIDOrdinal);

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

			// ActionRequired is read with GetString, so the column must be a character type. A
			// NULL leaves the property unset.
			int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(actionRequiredOrdinal))
				entity.ActionRequired = reader.GetString(actionRequiredOrdinal);

			return entity;
		}

		#endregion
	}
	#endregion

	#region ProcessManyChecklistTemplateToQuestionXMLSelectionFactory

	/// <summary>
	///   Default selection factory. 
	///   Builds a DbCommand for processing many instances of ChecklistTemplateToQuestion from XML.
	/// </summary>
	internal sealed class ProcessManyChecklistTemplateToQuestionXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<string> Members

		/// <summary>
		/// The whole batch travels as one XML string in a single parameter, and its layout is
		/// defined by the procedure.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyChecklistTemplateToQuestionXML");
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            switch (dbParameter)
			{
			    case "XML": return "XML";
                // Unlike the other mappers, this one puts the bare parameter name in the exception
                // message and sets no separate parameter name.
                default: throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
	#endregion

}
