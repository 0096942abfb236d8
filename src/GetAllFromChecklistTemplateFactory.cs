/*
 * Maps one row of a checklist template result set onto a new ChecklistTemplate, column by column.
 * Construct reads only the reader's current row and never calls Read, so moving through the rows
 * is left to its caller.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs the Domain Object ChecklistTemplateGetAllFromChecklistTemplateFactory
	/// </summary>
	internal class GetAllFromChecklistTemplateFactory : IDomainObjectFactory<ChecklistTemplate>
	{
		/// <summary>
		/// This function constructs the domain object ChecklistTemplate
		/// </summary>
		/// <param name="reader">reader is the IDataReader that will be used to read the value of the domain object</param>
		/// <returns>returns the constructed object</returns>
		public ChecklistTemplate Construct(IDataReader reader)
		{
			ChecklistTemplate checklistTemplate = new ChecklistTemplate();

			// Columns are found by name, so their order in the result set does not matter. A
			// missing column, though, makes GetOrdinal throw rather than leaving a property unset.
			int checklistTemplateIDIndex = reader.GetOrdinal("ChecklistTemplateID");
			// A NULL column skips the assignment and leaves the property at the value the new
			// ChecklistTemplate already holds.
			if (! reader.IsDBNull(checklistTemplateIDIndex))
				checklistTemplate.ChecklistTemplateID = reader.GetInt32(checklistTemplateIDIndex);

			int nameIndex = reader.GetOrdinal("Name");
			if (! reader.IsDBNull(nameIndex))
				checklistTemplate.Name = reader.GetString(nameIndex);

			int activeIndex = reader.GetOrdinal("Active");
			if (! reader.IsDBNull(activeIndex))
				checklistTemplate.Active = reader.GetBoolean(activeIndex);

			// Flags is read with GetInt32, matching the Int32 type the update and search commands
			// send for the flags parameter.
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

			int divisionIDIndex = reader.GetOrdinal("DivisionID");
			// GetInt16 needs the column to hold a 16-bit integer; a different column type makes
			// the typed getter throw instead of converting.
			if (! reader.IsDBNull(divisionIDIndex))
				checklistTemplate.DivisionID = reader.GetInt16(divisionIDIndex);

			return checklistTemplate;
		}
	}
}
