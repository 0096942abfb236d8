/*
 * Builds one LabSection from the current row of the GetLabSectionByDepartmentIDAndByLocationID
 * result, which the repository's FindOne pairs with the matching selection factory. Each column is
 * found by name and copied only when it is not DBNull, so null columns leave their properties as a
 * new LabSection has them.
 */
using System.Data;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;
using GenericRes = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLabSectionByDepartmentIDAndByLocationIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.LabSection>
    {
        public BraveNor.LIMS.DAL.BusinessEntities.LabSection Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.LabSection returnObject = new BraveNor.LIMS.DAL.BusinessEntities.LabSection();

            // Looking each column up by name with GetOrdinal means a column absent from the
            // procedure's result throws rather than being skipped.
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
                // LocationID and DepartmentID are read back from the row itself, not taken from
                // the identity used in the query.
                returnObject.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DefaultPrinterID");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.DefaultPrinterID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LabSectionCode");
            // This last check has no braces, so only the assignment below it depends on the null
            // test.
            if (!reader.IsDBNull(ordinal))
                returnObject.LabSectionCode = reader.GetString(ordinal);

            // A row whose columns are all null still yields a LabSection, just with nothing
            // assigned.
            return returnObject;
        }
    }
}
