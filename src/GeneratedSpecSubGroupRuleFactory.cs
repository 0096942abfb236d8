/*
 * Turns rows returned by the SpecSubGroupRule stored procedures into SpecSubGroupRule objects, and
 * builds the commands that call those procedures. A selection factory creates a stored-procedure
 * command from its input, which is nothing, an int ID or a search identity. A domain-object
 * factory is then given a reader and builds one entity from the reader's current row. Each
 * selection factory also maps the procedure's parameter names back to property names, so an error
 * that names a parameter can be reported against a property. The row-reading code relies on the
 * procedures returning columns under exactly the names used here.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using System.Globalization;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds one SpecSubGroupRule from the reader's current row. It never calls Read, so the
	/// caller must first position the reader on a row and then call Construct once for each row.
	/// </summary>
	internal class GetAllFromSpecSubGroupRuleFactory : IDomainObjectFactory<SpecSubGroupRule>
	{
		/// <summary>
		/// Constructs objects from information in the specified reader.
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		public SpecSubGroupRule Construct(IDataReader reader)
		{
			// Columns are looked up by name, so their order in the result set does not matter, but
			// a column missing from the result makes GetOrdinal fail. A NULL column is skipped,
			// and that property keeps whatever the new object already holds.
			SpecSubGroupRule specSubGroupRule = new SpecSubGroupRule();
			
			int indexSpecSubGroupRuleIDField = reader.GetOrdinal("SpecSubGroupRuleID");
			if (!reader.IsDBNull(indexSpecSubGroupRuleIDField))
			{
				specSubGroupRule.SpecSubGroupRuleID = reader.GetInt32(indexSpecSubGroupRuleIDField);
			}
			int indexSpecGroupRuleIDField = reader.GetOrdinal("SpecGroupRuleID");
			if (!reader.IsDBNull(indexSpecGroupRuleIDField))
			{
				specSubGroupRule.SpecGroupRuleID = reader.GetInt32(indexSpecGroupRuleIDField);
			}
			int indexSpecIDField = reader.GetOrdinal("SpecID");
			if (!reader.IsDBNull(indexSpecIDField))
			{
				specSubGroupRule.SpecID = reader.GetInt32(indexSpecIDField);
			}
			int indexNameField = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(indexNameField))
			{
				specSubGroupRule.Name = reader.GetString(indexNameField);
			}
			// DisplayOrder is read with GetInt16, so the column has to come back as a 16-bit
			// integer, while the ID and Flags columns are read as 32-bit.
			int indexDisplayOrderField = reader.GetOrdinal("DisplayOrder");
			if (!reader.IsDBNull(indexDisplayOrderField))
			{
				specSubGroupRule.DisplayOrder = reader.GetInt16(indexDisplayOrderField);
			}
			int indexConditionField = reader.GetOrdinal("Condition");
			if (!reader.IsDBNull(indexConditionField))
			{
				specSubGroupRule.Condition = reader.GetString(indexConditionField);
			}
			int indexCommentField = reader.GetOrdinal("Comment");
			if (!reader.IsDBNull(indexCommentField))
			{
				specSubGroupRule.Comment = reader.GetString(indexCommentField);
			}
			int indexConditionColourField = reader.GetOrdinal("ConditionColour");
			if (!reader.IsDBNull(indexConditionColourField))
			{
				specSubGroupRule.ConditionColour = reader.GetString(indexConditionColourField);
			}
			int indexFlagsField = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(indexFlagsField))
			{
				specSubGroupRule.Flags = reader.GetInt32(indexFlagsField);
			}
			int indexCreatedByField = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(indexCreatedByField))
			{
				specSubGroupRule.CreatedBy = reader.GetString(indexCreatedByField);
			}
			// CreatedOn and LastUpdatedOn are read with GetDateTime, so these columns must hold
			// date-time values.
			int indexCreatedOnField = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(indexCreatedOnField))
			{
				specSubGroupRule.CreatedOn = reader.GetDateTime(indexCreatedOnField);
			}
			int indexLastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(indexLastUpdatedByField))
			{
				specSubGroupRule.LastUpdatedBy = reader.GetString(indexLastUpdatedByField);
			}
			int indexLastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(indexLastUpdatedOnField))
			{
				specSubGroupRule.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOnField);
			}return specSubGroupRule;
			}
	}
  /// <summary>
  /// Supplies the command for the unfiltered query. The NullableIdentity argument is never read.
  /// </summary>
  internal sealed class GetAllFromSpecSubGroupRuleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
    /// <summary>
		/// Builds a select command based on the specifed domain object. 
		/// </summary>
		/// <param name="db"></param>
		/// <param name="nullableIdentity"></param>
		/// <returns></returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// No parameters are added, so the procedure is called with an empty parameter list.
			return db.GetStoredProcCommand("GetAllFromSpecSubGroupRule");
		}

		/// <summary>
		/// Maps the name of a column to a property name.
		/// </summary>
		/// <param name="dbParameter"></param>
		/// <returns></returns>
		public String MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This command sends no parameters, so there is no name to map and every call throws.
			// The unknown name becomes the exception's ParamName.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
	/// <summary>
	/// Reads the same thirteen columns as GetAllFromSpecSubGroupRuleFactory, so the procedure
	/// behind the multi-ID lookup must return all of them under these names.
	/// </summary>
	internal class GetManySpecSubGroupRuleByIDsFactory : IDomainObjectFactory<SpecSubGroupRule>
	{
		/// <summary>
		/// Constructs objects from information in the specified reader.
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		public SpecSubGroupRule Construct(IDataReader reader)
		{
			SpecSubGroupRule specSubGroupRule = new SpecSubGroupRule();
			
			int indexSpecSubGroupRuleIDField = reader.GetOrdinal("SpecSubGroupRuleID");
			if (!reader.IsDBNull(indexSpecSubGroupRuleIDField))
			{
				specSubGroupRule.SpecSubGroupRuleID = reader.GetInt32(indexSpecSubGroupRuleIDField);
			}
			int indexSpecGroupRuleIDField = reader.GetOrdinal("SpecGroupRuleID");
			if (!reader.IsDBNull(indexSpecGroupRuleIDField))
			{
				specSubGroupRule.SpecGroupRuleID = reader.GetInt32(indexSpecGroupRuleIDField);
			}
			int indexSpecIDField = reader.GetOrdinal("SpecID");
			if (!reader.IsDBNull(indexSpecIDField))
			{
				specSubGroupRule.SpecID = reader.GetInt32(indexSpecIDField);
			}
			int indexNameField = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(indexNameField))
			{
				specSubGroupRule.Name = reader.GetString(indexNameField);
			}
			int indexDisplayOrderField = reader.GetOrdinal("DisplayOrder");
			if (!reader.IsDBNull(indexDisplayOrderField))
			{
				// Same rule as in the other full-row factories: the column must be a 16-bit
				// integer, and a NULL leaves DisplayOrder untouched.
				specSubGroupRule.DisplayOrder = reader.GetInt16(indexDisplayOrderField);
			}
			int indexConditionField = reader.GetOrdinal("Condition");
			if (!reader.IsDBNull(indexConditionField))
			{
				specSubGroupRule.Condition = reader.GetString(indexConditionField);
			}
			int indexCommentField = reader.GetOrdinal("Comment");
			if (!reader.IsDBNull(indexCommentField))
			{
				specSubGroupRule.Comment = reader.GetString(indexCommentField);
			}
			int indexConditionColourField = reader.GetOrdinal("ConditionColour");
			if (!reader.IsDBNull(indexConditionColourField))
			{
				specSubGroupRule.ConditionColour = reader.GetString(indexConditionColourField);
			}
			int indexFlagsField = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(indexFlagsField))
			{
				specSubGroupRule.Flags = reader.GetInt32(indexFlagsField);
			}
			int indexCreatedByField = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(indexCreatedByField))
			{
				specSubGroupRule.CreatedBy = reader.GetString(indexCreatedByField);
			}
			int indexCreatedOnField = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(indexCreatedOnField))
			{
				specSubGroupRule.CreatedOn = reader.GetDateTime(indexCreatedOnField);
			}
			int indexLastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(indexLastUpdatedByField))
			{
				specSubGroupRule.LastUpdatedBy = reader.GetString(indexLastUpdatedByField);
			}
			int indexLastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(indexLastUpdatedOnField))
			{
				specSubGroupRule.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOnField);
			}return specSubGroupRule;
			}
	}
	/// <summary>
	/// Builds the entity for a single-ID lookup. Its column list and NULL handling match the other
	/// two full-row factories, so the three stay consistent only if a column change is made in all
	/// of them.
	/// </summary>
	internal sealed class GetSpecSubGroupRuleBySpecSubGroupRuleIDFactory : IDomainObjectFactory<SpecSubGroupRule>
	{
    /// <summary>
		/// Constructs objects from information in the specified reader.
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		public SpecSubGroupRule Construct(IDataReader reader)
		{
			SpecSubGroupRule specSubGroupRule = new SpecSubGroupRule();

			int indexSpecSubGroupRuleIDField = reader.GetOrdinal("SpecSubGroupRuleID");
			if (!reader.IsDBNull(indexSpecSubGroupRuleIDField))
			{
				specSubGroupRule.SpecSubGroupRuleID = reader.GetInt32(indexSpecSubGroupRuleIDField);
			}
			int indexSpecGroupRuleIDField = reader.GetOrdinal("SpecGroupRuleID");
			if (!reader.IsDBNull(indexSpecGroupRuleIDField))
			{
				specSubGroupRule.SpecGroupRuleID = reader.GetInt32(indexSpecGroupRuleIDField);
			}
			int indexSpecIDField = reader.GetOrdinal("SpecID");
			if (!reader.IsDBNull(indexSpecIDField))
			{
				specSubGroupRule.SpecID = reader.GetInt32(indexSpecIDField);
			}
			int indexNameField = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(indexNameField))
			{
				specSubGroupRule.Name = reader.GetString(indexNameField);
			}
			int indexDisplayOrderField = reader.GetOrdinal("DisplayOrder");
			if (!reader.IsDBNull(indexDisplayOrderField))
			{
				specSubGroupRule.DisplayOrder = reader.GetInt16(indexDisplayOrderField);
			}
			int indexConditionField = reader.GetOrdinal("Condition");
			if (!reader.IsDBNull(indexConditionField))
			{
				specSubGroupRule.Condition = reader.GetString(indexConditionField);
			}
			int indexCommentField = reader.GetOrdinal("Comment");
			if (!reader.IsDBNull(indexCommentField))
			{
				specSubGroupRule.Comment = reader.GetString(indexCommentField);
			}
			int indexConditionColourField = reader.GetOrdinal("ConditionColour");
			if (!reader.IsDBNull(indexConditionColourField))
			{
				specSubGroupRule.ConditionColour = reader.GetString(indexConditionColourField);
			}
			int indexFlagsField = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(indexFlagsField))
			{
				specSubGroupRule.Flags = reader.GetInt32(indexFlagsField);
			}
			int indexCreatedByField = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(indexCreatedByField))
			{
				specSubGroupRule.CreatedBy = reader.GetString(indexCreatedByField);
			}
			int indexCreatedOnField = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(indexCreatedOnField))
			{
				specSubGroupRule.CreatedOn = reader.GetDateTime(indexCreatedOnField);
			}
			int indexLastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(indexLastUpdatedByField))
			{
				specSubGroupRule.LastUpdatedBy = reader.GetString(indexLastUpdatedByField);
			}
			int indexLastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(indexLastUpdatedOnField))
			{
				specSubGroupRule.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOnField);
			}return specSubGroupRule;
			}
	}
  /// <summary>
  /// Pairs an int ID with the GetSpecSubGroupRuleBySpecSubGroupRuleID procedure.
  /// </summary>
  internal sealed class GetSpecSubGroupRuleBySpecSubGroupRuleIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
    /// <summary>
    /// Builds a select command based on the spedific idenity.
    /// </summary>
    /// <param name="db"></param>
    /// <param name="SpecSubGroupRuleID"></param>
    /// <returns></returns>
		public DbCommand ConstructSelectCommand(Database db, int SpecSubGroupRuleID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetSpecSubGroupRuleBySpecSubGroupRuleID");

			// The parameter name is sent exactly as "SpecSubGroupRuleID" and must match the name
			// the procedure declares. For example, an ID of 42 produces one Int32 input parameter
			// holding 42.
			db.AddInParameter(dbCommand, "SpecSubGroupRuleID", DbType.Int32, SpecSubGroupRuleID);
			return dbCommand;
		}

		/// <summary>
		/// Maps the name of a column to a property name.
		/// </summary>
		/// <param name="dbParameter"></param>
		/// <returns></returns>
		public String MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the one parameter this command sends is recognised, and it maps to the property
			// of the same name. The comparison is case-sensitive, so "specSubGroupRuleID" falls
			// through to the throw.
			if (dbParameter == "SpecSubGroupRuleID")
				return "SpecSubGroupRuleID";
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
	/// <summary>
	/// Builds an entity from one row of a search result. Unlike the full-row factories, it first
	/// reads RCount, so the search procedure must return that column along with the thirteen entity
	/// columns.
	/// </summary>
	internal class GetSpecSubGroupRuleSearchFactory : IDomainObjectFactory<SpecSubGroupRule>
	{
		/// <summary>
		/// Constructs objects from information in the specified reader.
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		public SpecSubGroupRule Construct(IDataReader reader)
		{
			SpecSubGroupRule specSubGroupRule = new SpecSubGroupRule();
			
			// RCount comes from the same row as the entity columns, so each entity carries its own
			// copy of whatever the procedure puts in that column. It is read as a 32-bit integer.
			int indexRCountField = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(indexRCountField))
			{
				specSubGroupRule.RCount = reader.GetInt32(indexRCountField);
			}
			int indexSpecSubGroupRuleIDField = reader.GetOrdinal("SpecSubGroupRuleID");
			if (!reader.IsDBNull(indexSpecSubGroupRuleIDField))
			{
				specSubGroupRule.SpecSubGroupRuleID = reader.GetInt32(indexSpecSubGroupRuleIDField);
			}
			int indexSpecGroupRuleIDField = reader.GetOrdinal("SpecGroupRuleID");
			if (!reader.IsDBNull(indexSpecGroupRuleIDField))
			{
				specSubGroupRule.SpecGroupRuleID = reader.GetInt32(indexSpecGroupRuleIDField);
			}
			int indexSpecIDField = reader.GetOrdinal("SpecID");
			if (!reader.IsDBNull(indexSpecIDField))
			{
				specSubGroupRule.SpecID = reader.GetInt32(indexSpecIDField);
			}
			int indexNameField = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(indexNameField))
			{
				specSubGroupRule.Name = reader.GetString(indexNameField);
			}
			int indexDisplayOrderField = reader.GetOrdinal("DisplayOrder");
			if (!reader.IsDBNull(indexDisplayOrderField))
			{
				specSubGroupRule.DisplayOrder = reader.GetInt16(indexDisplayOrderField);
			}
			int indexConditionField = reader.GetOrdinal("Condition");
			if (!reader.IsDBNull(indexConditionField))
			{
				specSubGroupRule.Condition = reader.GetString(indexConditionField);
			}
			int indexCommentField = reader.GetOrdinal("Comment");
			if (!reader.IsDBNull(indexCommentField))
			{
				specSubGroupRule.Comment = reader.GetString(indexCommentField);
			}
			int indexConditionColourField = reader.GetOrdinal("ConditionColour");
			if (!reader.IsDBNull(indexConditionColourField))
			{
				specSubGroupRule.ConditionColour = reader.GetString(indexConditionColourField);
			}
			int indexFlagsField = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(indexFlagsField))
			{
				specSubGroupRule.Flags = reader.GetInt32(indexFlagsField);
			}
			int indexCreatedByField = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(indexCreatedByField))
			{
				specSubGroupRule.CreatedBy = reader.GetString(indexCreatedByField);
			}
			int indexCreatedOnField = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(indexCreatedOnField))
			{
				specSubGroupRule.CreatedOn = reader.GetDateTime(indexCreatedOnField);
			}
			int indexLastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(indexLastUpdatedByField))
			{
				specSubGroupRule.LastUpdatedBy = reader.GetString(indexLastUpdatedByField);
			}
			int indexLastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(indexLastUpdatedOnField))
			{
				specSubGroupRule.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOnField);
			}return specSubGroupRule;
			}
	}
	/// <summary>
	/// Carries the search filters and paging settings to GetSpecSubGroupRuleSearchSelectionFactory.
	/// It does no validation, and a null property is passed on unchanged as the parameter value.
	/// </summary>
	internal class GetSpecSubGroupRuleSearchIdentity
	{
		/// <summary>
		/// Arguments are stored exactly as given. Flags and the audit columns are not among them,
		/// so this search cannot filter on those columns.
		/// </summary>
		public GetSpecSubGroupRuleSearchIdentity(Int32 ? specSubGroupRuleID, Int32 ? specGroupRuleID, Int32 ? specID, String name, Int16 ? displayOrder, String condition, String comment, String conditionColour, Int32 ? currentPage, Int32 ? pageSize, String sortBy)
		{
			this.SpecSubGroupRuleID = specSubGroupRuleID;
			this.SpecGroupRuleID = specGroupRuleID;
			this.SpecID = specID;
			this.Name = name;
			this.DisplayOrder = displayOrder;
			this.Condition = condition;
			this.Comment = comment;
			this.ConditionColour = conditionColour;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		public Int32 ? SpecSubGroupRuleID { get; set; }
		public Int32 ? SpecGroupRuleID { get; set; }
		public Int32 ? SpecID { get; set; }
		public String Name { get; set; }
		public Int16 ? DisplayOrder { get; set; }
		public String Condition { get; set; }
		public String Comment { get; set; }
		public String ConditionColour { get; set; }
		/// <summary>
		/// CurrentPage, PageSize and SortBy are sent to the procedure in the same way as the
		/// filters. How pages are numbered and which SortBy values are accepted is left to the
		/// procedure.
		/// </summary>
		public Int32 ? CurrentPage { get; set; }
		public Int32 ? PageSize { get; set; }
		public String SortBy { get; set; }
	}
	/// <summary>
	/// Turns a search identity into a call to GetSpecSubGroupRuleSearch, with one input parameter
	/// for each identity property.
	/// </summary>
	internal sealed class GetSpecSubGroupRuleSearchSelectionFactory : ISelectionFactory<GetSpecSubGroupRuleSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <param name="db"></param>
		/// <param name="domainObject"></param>
		/// <returns></returns>
		public DbCommand ConstructSelectCommand(Database db, GetSpecSubGroupRuleSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetSpecSubGroupRuleSearch");

			// All eleven properties are added in the same order on every call, even when null, so
			// the procedure always receives its full parameter list. Each DbType matches the
			// property's type, for example Int16 for the Int16? DisplayOrder.
			db.AddInParameter(dbCommand, "specSubGroupRuleID", DbType.Int32, domainObject.SpecSubGroupRuleID);
			db.AddInParameter(dbCommand, "specGroupRuleID", DbType.Int32, domainObject.SpecGroupRuleID);
			db.AddInParameter(dbCommand, "specID", DbType.Int32, domainObject.SpecID);
			db.AddInParameter(dbCommand, "name", DbType.String, domainObject.Name);
			db.AddInParameter(dbCommand, "displayOrder", DbType.Int16, domainObject.DisplayOrder);
			db.AddInParameter(dbCommand, "condition", DbType.String, domainObject.Condition);
			db.AddInParameter(dbCommand, "comment", DbType.String, domainObject.Comment);
			db.AddInParameter(dbCommand, "conditionColour", DbType.String, domainObject.ConditionColour);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}

		/// <summary>
		/// Maps the name of a column to a property name.
		/// </summary>
		/// <param name="dbParameter"></param>
		/// <returns></returns>
		public String MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Accepts exactly the eleven camel-case names added in ConstructSelectCommand and
			// returns the name with its first letter capitalised. For example, "conditionColour"
			// becomes "ConditionColour". The match is case-sensitive, so "SpecID" does not match
			// "specID".
			switch (dbParameter)
			{
				case "specSubGroupRuleID":
					return "SpecSubGroupRuleID";
				case "specGroupRuleID":
					return "SpecGroupRuleID";
				case "specID":
					return "SpecID";
				case "name":
					return "Name";
				case "displayOrder":
					return "DisplayOrder";
				case "condition":
					return "Condition";
				case "comment":
					return "Comment";
				case "conditionColour":
					return "ConditionColour";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					// Any other name, null included, reaches the default case and throws
					// ArgumentException with that name as ParamName.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
