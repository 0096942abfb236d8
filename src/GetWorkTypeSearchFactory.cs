using System;

using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

using System.Runtime.Versioning;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds one WorkType from a row of the GetWorkTypeSearch result. Each row also carries RCount
    /// along with the WorkType columns.
    /// </summary>
    internal class GetWorkTypeSearchFactory : IDomainObjectFactory<WorkType>
    {
        /// <summary>
        /// Construct an instance of WorkType
        /// </summary>
         public WorkType Construct(IDataReader reader)
        {
            // Assume that the data reader is positioned on the record to be read.
            // Normally we would test reader.Read() for a return value of True, but
            // since we are dependent upon a stored procedure for our Select, we
            // do not need to perform this check here. Normally this check should be
            // performed to make sure that the caller properly positioned the reader
            // before calling Construct.

            WorkType workType = new WorkType();

            // RCount is read from every row, so the procedure must return the column even when the
            // value is NULL. Otherwise GetOrdinal throws.
            int RCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(RCountIndex))
               workType.RCount = reader.GetInt32(RCountIndex);

            // Columns are looked up by name, so their order in the result set does not matter.
            int WorkTypeIDIndex = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(WorkTypeIDIndex))
               workType.WorkTypeID = reader.GetInt32(WorkTypeIDIndex);

            int WorkTypeNameIndex = reader.GetOrdinal("WorkTypeName");
            if (!reader.IsDBNull(WorkTypeNameIndex))
               workType.WorkTypeName = reader.GetString(WorkTypeNameIndex);

            int WorkTypeDescriptionIndex = reader.GetOrdinal("WorkTypeDescription");
            if (!reader.IsDBNull(WorkTypeDescriptionIndex))
               workType.WorkTypeDescription = reader.GetString(WorkTypeDescriptionIndex);

            int FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsIndex))
               workType.Flags = reader.GetInt32(FlagsIndex);

            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex))
               workType.CreatedOn = reader.GetDateTime(CreatedOnIndex);

            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex))
               workType.CreatedBy = reader.GetString(CreatedByIndex);

            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex))
               workType.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);

            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex))
               workType.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);

            // DivisionID is read as Int16, which matches the smallint used for the divisionID
            // search parameter.
            int DivisionIDIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(DivisionIDIndex))
               workType.DivisionID = reader.GetInt16(DivisionIDIndex);

            return workType;
        }
    }
}
