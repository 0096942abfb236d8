/*
 * Turns the current row of a data reader into a LabSection object, one column at a time. Construct
 * looks up each column by name and skips it when the row holds a database null. Otherwise it reads
 * the column with the getter that matches its type. A null column therefore leaves that property
 * at the value a new LabSection starts with. The reader is only read from, never advanced or
 * closed, so moving through rows and disposing of the reader stay with the caller.
 */
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetAllFromLabSectionFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.LabSection>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// The reader must already be positioned on a row, since Read is never called here; each
        /// call returns a new, separate LabSection.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.LabSection Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.LabSection _labSection = new BraveNor.LIMS.DAL.BusinessEntities.LabSection();

            // GetOrdinal throws when a column is missing, so every column named below has to be in
            // the result set even when its value is null.
            int ordActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordActive))
            {
                // Typed getters such as GetBoolean do not convert, so the column's database type
                // has to match the getter used.
                _labSection.Active = reader.GetBoolean(ordActive);
            }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                _labSection.CreatedBy = reader.GetString(ordCreatedBy);
            }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                _labSection.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }
            int ordDepartmentID = reader.GetOrdinal("DepartmentID");
            if (!reader.IsDBNull(ordDepartmentID))
            {
                _labSection.DepartmentID = reader.GetInt32(ordDepartmentID);
            }
            int ordLabSectionID = reader.GetOrdinal("LabSectionID");
            if (!reader.IsDBNull(ordLabSectionID))
            {
                _labSection.LabSectionID = reader.GetInt32(ordLabSectionID);
            }
            int ordLabSectionName = reader.GetOrdinal("LabSectionName");
            if (!reader.IsDBNull(ordLabSectionName))
            {
                _labSection.LabSectionName = reader.GetString(ordLabSectionName);
            }
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                _labSection.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                _labSection.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }
            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordLocationID))
            {
                _labSection.LocationID = reader.GetInt32(ordLocationID);
            }
            int ordDefaultPrinterID = reader.GetOrdinal("DefaultPrinterID");
            if(!reader.IsDBNull(ordDefaultPrinterID))
            {
                _labSection.DefaultPrinterID = reader.GetInt32(ordDefaultPrinterID);
            }
            int ordLabSectionCode = reader.GetOrdinal("LabSectionCode");
            if (!reader.IsDBNull(ordLabSectionCode))
            {
                _labSection.LabSectionCode = reader.GetString(ordLabSectionCode);
            }

            return _labSection;
        }

        #endregion
    }
}
