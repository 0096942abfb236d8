/*
 * Runs a filtered, paged Task search. The caller packs the filter values into a
 * GetTaskSearchIdentity. GetTaskSearchSelectionFactory copies each of its nine properties into a
 * matching input parameter of the GetTaskSearch stored procedure, and GetTaskSearchFactory maps
 * each returned row into a Task. Besides the usual Task columns, each row must carry an RCount
 * column, which is copied into Task.RCount. The mapper translates each of the nine lower camel
 * parameter names back to the identity property of the same name in Pascal case.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using IDomainObject = BraveNor.LIMS.DAL.BusinessEntities.iBase;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// provides automatic data reader mapping
	/// </summary>
	internal class GetTaskSearchFactory : IDomainObjectFactory<Task>
	{
		#region IDomainObjectFactory<Task> Members

   		/// <summary>
   		/// RCount is read first, but because lookups are by name it may sit anywhere in the row. If
   		/// RCount or any other listed column is missing, GetOrdinal throws and no Task is returned.
   		/// </summary>
   		public Task Construct(IDataReader reader)
   		{
   			var domainObject = new Task();

			var ordinalRCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordinalRCount))
			{
				domainObject.RCount = reader.GetInt32(ordinalRCount);
			}

			var ordinalTaskID = reader.GetOrdinal("TaskID");
			if (!reader.IsDBNull(ordinalTaskID))
			{
				domainObject.TaskID = reader.GetInt32(ordinalTaskID);
			}

			var ordinalDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(ordinalDivisionID))
			{
				domainObject.DivisionID = reader.GetInt16(ordinalDivisionID);
			}

			var ordinalCategory = reader.GetOrdinal("Category");
			if (!reader.IsDBNull(ordinalCategory))
			{
				domainObject.Category = reader.GetString(ordinalCategory);
			}

			var ordinalDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordinalDescription))
			{
				domainObject.Description = reader.GetString(ordinalDescription);
			}

			var ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinalCreatedOn))
			{
				domainObject.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
			}

			var ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinalCreatedBy))
			{
				domainObject.CreatedBy = reader.GetString(ordinalCreatedBy);
			}

			var ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinalLastUpdatedOn))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
			}

			var ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinalLastUpdatedBy))
			{
				domainObject.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
			}

			var ordinalActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinalActive))
			{
				domainObject.Active = reader.GetBoolean(ordinalActive);
			}

			var ordinalFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinalFlags))
			{
				domainObject.Flags = reader.GetInt32(ordinalFlags);
			}

			var ordinalType = reader.GetOrdinal("Type");
			if (!reader.IsDBNull(ordinalType))
			{
				domainObject.Type = reader.GetString(ordinalType);
			}

			return domainObject;
   		}
		#endregion
	}

	/// <summary>
	/// Holds the search arguments. The nullable properties let a caller leave a filter unset; an
	/// unset Nullable or a null string boxes to null when it is handed to AddInParameter.
	/// </summary>
	internal class GetTaskSearchIdentity
	{
		#region GetTaskSearchIdentity implementation
	  
		public GetTaskSearchIdentity(Nullable<Int16> divisionID,
								string category,
								string description,
								Nullable<Boolean> active,
								Nullable<Int32> flags,
								string type,
								Nullable<Int32> currentPage,
								Nullable<Int32> pageSize,
								string sortBy)
		{
			DivisionID = divisionID;
			Category = category;
			Description = description;
			Active = active;
			Flags = flags;
			Type = type;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		#endregion

		#region Properties

		public Nullable<Int16> DivisionID { get; set; }
		public string Category { get; set; }
		public string Description { get; set; }
		public Nullable<Boolean> Active { get; set; }
		public Nullable<Int32> Flags { get; set; }
		public string Type { get; set; }
		public Nullable<Int32> CurrentPage { get; set; }
		public Nullable<Int32> PageSize { get; set; }
		public string SortBy { get; set; }

		#endregion
	}

	internal sealed class GetTaskSearchSelectionFactory :
		ISelectionFactory<GetTaskSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region IGetTaskSearchFactory implementation

		public DbCommand ConstructSelectCommand(Database db,
												GetTaskSearchIdentity domainObject)
		{
			// All nine parameters are added on every call, whether or not they hold a value, so
			// the command always carries the full set; converting null to a database NULL is left
			// to the Database class.
			DbCommand command = db.GetStoredProcCommand("GetTaskSearch");
			// These lower camel names must stay in step with the case labels in
			// MapDbParameterToBusinessEntityProperty below; for example, divisionID maps back to
			// DivisionID.
			db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(command, "category", DbType.String, domainObject.Category);
			db.AddInParameter(command, "description", DbType.String, domainObject.Description);
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(command, "type", DbType.String, domainObject.Type);
			// currentPage and pageSize are passed through without any range check here, so zero,
			// negative or null values reach the procedure as given.
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			return command;
		}

		public String MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is ordinal and case-sensitive, so DivisionID or Sortby reaches the default
			// branch and throws, with the unknown name as ParamName.
			switch(dbParameter)
			{
				case "divisionID":
					return "DivisionID";
				case "category":
					return "Category";
				case "description":
					return "Description";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "type":
					return "Type";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
						default:
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture,
									  GenericResources.InvalidParameterName),
						dbParameter);
			}
		}
		#endregion
	}

}
