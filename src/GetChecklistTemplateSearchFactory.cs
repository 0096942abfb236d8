using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs a select command for the Domain Object GetChecklistTemplateSearchSelectionFactory
	/// </summary>
	internal sealed class GetChecklistTemplateSearchSelectionFactory : ISelectionFactory<GetChecklistTemplateSearchIdentity>, 
								IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// This function constructs a select command for the identity GetChecklistTemplateSearchIdentity
		/// </summary>
		/// <param name="db">db is the database object against which the select command will be executed</param>
		/// <param name="domainObject">domainObject will contain all parameters which will be passed in the select command</param>
		/// <returns>Returns the DbCommand that will be used to execute the query against the database</returns>
		public DbCommand ConstructSelectCommand(Database db, GetChecklistTemplateSearchIdentity domainObject)
		{
			DbCommand dbCommand;
			dbCommand = db.GetStoredProcCommand("GetChecklistTemplateSearch");
			// Every filter is bound even when null, so the procedure must accept each one being
			// empty.
			db.AddInParameter(dbCommand, "name", DbType.String, domainObject.Name);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			// CurrentPage and PageSize are forwarded unchanged; paging is applied by the
			// procedure, not here.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}

        /// <summary>
        /// Maps search parameter names reported in a validation error back to properties of the
        /// search identity, not of ChecklistTemplate.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "name":
                    return "Name";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "divisionID":
                    return "DivisionID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // A parameter name with no case here raises ArgumentException instead of a
                // validation error.
                default:
                    throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture,DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    /// <summary>
    /// This class constructs a factory for the Generic GetChecklistTemplateSearchFactory
    /// </summary>
    internal class GetChecklistTemplateSearchFactory : IDomainObjectFactory<ChecklistTemplate>
	{
		/// <summary>
		/// This function constructs the domain object GetChecklistTemplateSearch
		/// </summary>
		/// <param name="reader">reader is the IDataReader that will be used to read the value of the domain object</param>
		/// <returns>returns the constructed object</returns>
		public ChecklistTemplate Construct(IDataReader reader)
		{
			// Reads one row of a paged search result; every row also carries RCount alongside the
			// template columns.
			ChecklistTemplate checklistTemplate=new ChecklistTemplate();
               
			// RCount is read before the template fields and is required; a result set without it
			// makes GetOrdinal throw.
			int rCountIndex = reader.GetOrdinal("RCount");
			// NULL columns are skipped, so the matching property keeps its default.
			if (! reader.IsDBNull(rCountIndex))
				checklistTemplate.RCount = reader.GetInt32(rCountIndex);

			int checklistTemplateIDIndex = reader.GetOrdinal("ChecklistTemplateID");
			if (! reader.IsDBNull(checklistTemplateIDIndex))
				checklistTemplate.ChecklistTemplateID = reader.GetInt32(checklistTemplateIDIndex);

			int nameIndex = reader.GetOrdinal("Name");
			if (! reader.IsDBNull(nameIndex))
				checklistTemplate.Name = reader.GetString(nameIndex);

			int activeIndex = reader.GetOrdinal("Active");
			if (! reader.IsDBNull(activeIndex))
				checklistTemplate.Active = reader.GetBoolean(activeIndex);

			int flagsIndex = reader.GetOrdinal("Flags");
			if (! reader.IsDBNull(flagsIndex))
				checklistTemplate.Flags = reader.GetInt32(flagsIndex);

			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if (! reader.IsDBNull(createdOnIndex))
				checklistTemplate.CreatedOn = reader.GetDateTime(createdOnIndex);

			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if (! reader.IsDBNull(createdByIndex))
				checklistTemplate.CreatedBy = reader.GetString(createdByIndex);

			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (! reader.IsDBNull(lastUpdatedOnIndex))
				checklistTemplate.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (! reader.IsDBNull(lastUpdatedByIndex))
				checklistTemplate.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

			// GetInt16 requires DivisionID to be a smallint column.
			int divisionIDIndex = reader.GetOrdinal("DivisionID");
			if (! reader.IsDBNull(divisionIDIndex))
			checklistTemplate.DivisionID = reader.GetInt16(divisionIDIndex);
		
			return checklistTemplate;
		}
	}
    /// <summary>
    /// This class constructs a Search identity for Generic GetChecklistTemplateSearch
    /// </summary>
    internal class GetChecklistTemplateSearchIdentity
    {
        /// <summary>
        /// Holds the search criteria; nullable members let any filter or paging value be left unset
        /// and still be passed to the procedure.
        /// </summary>
        public GetChecklistTemplateSearchIdentity(string name, bool? active, int? flags, short? divisionID, int? currentPage, int? pageSize, string sortBy)
        {
            this.Name = name;
            this.Active = active;
            this.Flags = flags;
            this.DivisionID = divisionID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        /// <summary>
        /// The property for Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// The property for Active
        /// </summary>
        public bool? Active { get; set; }
        /// <summary>
        /// The property for Flags
        /// </summary>
        public int? Flags { get; set; }
        /// <summary>
        /// The property for DivisionID
        /// </summary>
        public short? DivisionID { get; set; }
        /// <summary>
        /// The property for CurrentPage
        /// </summary>
        public int? CurrentPage { get; set; }
        /// <summary>
        /// The property for PageSize
        /// </summary>
        public int? PageSize { get; set; }
        /// <summary>
        /// The property for SortBy
        /// </summary>
        public string SortBy { get; set; }
    }
}
