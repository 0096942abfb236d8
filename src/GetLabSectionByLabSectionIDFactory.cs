/*
 * Reads the single row returned by GetLabSectionByLabSectionID into a new LabSection, which the
 * repository's FindOne returns. Each named column is copied only when it holds a value, so a null
 * column leaves its property as the new object has it.
 */
using System.Data;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;
using GenericRes = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLabSectionByLabSectionIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.LabSection>
    {
        public BraveNor.LIMS.DAL.BusinessEntities.LabSection Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.LabSection returnObject = new BraveNor.LIMS.DAL.BusinessEntities.LabSection();

            // Columns are found by name, so their order in the result set does not matter, but
            // each one named here has to be present or GetOrdinal throws.
            int ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("DepartmentID");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.DepartmentID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LabSectionID");
            if (!reader.IsDBNull(ordinal))
            {
                // The ID assigned here is the one read from the row, not the argument used to look
                // the row up.
                returnObject.LabSectionID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LabSectionName");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.LabSectionName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.LocationID = reader.GetInt32(ordinal);
            }

            // DefaultPrinterID and LabSectionCode follow the same pattern, so a section without a
            // default printer keeps that property unassigned.
            ordinal = reader.GetOrdinal("DefaultPrinterID");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.DefaultPrinterID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LabSectionCode");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.LabSectionCode = reader.GetString(ordinal);
            }

            // When every column is null the object comes back with no properties assigned here.
            return returnObject;
        }
    }
}
