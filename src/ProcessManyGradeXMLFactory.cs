/*
 * Builds a Grade from each row that the ProcessManyGradeXML stored procedure returns. Columns are
 * found by name and copied only when they are not DB null, so null columns keep the new Grade's
 * initial values. Unlike GetGradeSearchFactory it reads no RCount or Barcode, and it adds
 * ActionRequired.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyGradeXMLFactory : IDomainObjectFactory<Grade>
	{
		/// <summary>
		/// Reads only the current row; the caller moves the reader between rows. A missing column
		/// makes GetOrdinal throw.
		/// </summary>
		public Grade Construct(IDataReader reader)
		{
			var item = new Grade();
            int GradeIDIndex = reader.GetOrdinal("GradeID");
			if (!reader.IsDBNull(GradeIDIndex))
            {
            			item.GradeID=
					reader.GetInt32(GradeIDIndex);
            }
            int DivisionIDIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(DivisionIDIndex))
            {
            			item.DivisionID=
					reader.GetInt16(DivisionIDIndex);
            }
            int GradeNameIndex = reader.GetOrdinal("GradeName");
			if (!reader.IsDBNull(GradeNameIndex))
            {
            			item.GradeName=
					reader.GetString(GradeNameIndex);
            }
            int GradeDescriptionIndex = reader.GetOrdinal("GradeDescription");
			if (!reader.IsDBNull(GradeDescriptionIndex))
            {
            			item.GradeDescription=
					reader.GetString(GradeDescriptionIndex);
            }
            int ActiveIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ActiveIndex))
            {
            			item.Active=
					reader.GetBoolean(ActiveIndex);
            }
            int FlagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsIndex))
            {
            			item.Flags=
					reader.GetInt32(FlagsIndex);
            }
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnIndex))
            {
            			item.CreatedOn=
					reader.GetDateTime(CreatedOnIndex);
            }
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByIndex))
            {
            			item.CreatedBy=
					reader.GetString(CreatedByIndex);
            }
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnIndex))
            {
            			item.LastUpdatedOn=
					reader.GetDateTime(LastUpdatedOnIndex);
            }
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByIndex))
            {
            			item.LastUpdatedBy=
					reader.GetString(LastUpdatedByIndex);
            }
            // ActionRequired is read as a string, and it is a column that GetGradeSearchFactory
            // does not read.
            int ActionRequiredIndex = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ActionRequiredIndex))
            {
                item.ActionRequired = reader.GetString(ActionRequiredIndex);
            }
			// A new Grade is returned for every row.
			return item;
		}
	}
}
