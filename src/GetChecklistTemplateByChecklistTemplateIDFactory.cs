/*
 * Turns the current row returned for a single checklist template into a ChecklistTemplate, reading
 * the same nine columns as the get-all factory. Each column is found by name, and a NULL leaves
 * its property untouched.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs the Domain Object GetChecklistTemplateByChecklistTemplateIDFactory
	/// </summary>
	internal sealed class GetChecklistTemplateByChecklistTemplateIDFactory : IDomainObjectFactory<ChecklistTemplate>
	{
		/// <summary>
		/// This function constructs the domain object ChecklistTemplate
		/// </summary>
		/// <param name="reader">reader is the IDataReader that will be used to read the value of the domain object</param>
		/// <returns>returns the constructed object</returns>
		public ChecklistTemplate Construct(IDataReader reader)
		{
			// A new object is made on each call, so no values carry over from an earlier row.
			ChecklistTemplate checklistTemplate=new ChecklistTemplate();

			int checklistTemplateIDIndex = reader.GetOrdinal("ChecklistTemplateID");
			if (! reader.IsDBNull(checklistTemplateIDIndex))
				checklistTemplate.ChecklistTemplateID = reader.GetInt32(checklistTemplateIDIndex);

			int nameIndex = reader.GetOrdinal("Name");
			if (! reader.IsDBNull(nameIndex))
				checklistTemplate.Name = reader.GetString(nameIndex);

			// Active is read with GetBoolean, so the column must hold a Boolean value; other types
			// throw instead of being converted.
			int activeIndex = reader.GetOrdinal("Active");
			if (! reader.IsDBNull(activeIndex))
				checklistTemplate.Active = reader.GetBoolean(activeIndex);

			int flagsIndex = reader.GetOrdinal("Flags");
			if (! reader.IsDBNull(flagsIndex))
				checklistTemplate.Flags = reader.GetInt32(flagsIndex);

			// CreatedOn and LastUpdatedOn are read with GetDateTime, matching the DbType.DateTime
			// the update factory uses to send them.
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
			if (! reader.IsDBNull(divisionIDIndex))
				checklistTemplate.DivisionID = reader.GetInt16(divisionIDIndex);
		
			// No RCount column is read here, unlike the search factory, so this procedure's result
			// does not need one.
			return checklistTemplate;
		}
	}
}
