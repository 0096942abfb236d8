/*
 * Builds a ChecklistTemplate from the current row of the result of
 * ProcessManyChecklistTemplateXML, the procedure that takes a batch of templates as one XML
 * string. It reads the same nine columns as the other checklist template factories plus
 * ActionRequired, so that procedure's result must carry that column too. Each column is found by
 * name, and a NULL leaves its property untouched.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs the Domain Object ProcessManyChecklistTemplateXMLFactory
	/// </summary>
	internal class ProcessManyChecklistTemplateXMLFactory : IDomainObjectFactory<ChecklistTemplate>
	{
		/// <summary>
		/// This function constructs the domain object ChecklistTemplate
		/// </summary>
		/// <param name="reader">reader is the IDataReader that will be used to read the value of the domain object</param>
		/// <returns>returns the constructed object</returns>
		public ChecklistTemplate Construct(IDataReader reader)
		{
			// A new object is made for each row, so values never leak from one processed template
			// to the next.
			ChecklistTemplate checklistTemplate = new ChecklistTemplate();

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

			// DivisionID is read as Int16, the same width the update and search commands send.
			int divisionIDIndex = reader.GetOrdinal("DivisionID");
			if (! reader.IsDBNull(divisionIDIndex))
				checklistTemplate.DivisionID = reader.GetInt16(divisionIDIndex);

			// ActionRequired is the only column that the other checklist template factories do not
			// read. If the procedure's result lacks it, GetOrdinal throws for every row.
			int actionRequiredIndex = reader.GetOrdinal("ActionRequired");
			if (! reader.IsDBNull(actionRequiredIndex))
				checklistTemplate.ActionRequired = reader.GetString(actionRequiredIndex);
			// Properties whose columns were NULL keep their initial values in the returned object.
			return checklistTemplate;
		}
	}
}
