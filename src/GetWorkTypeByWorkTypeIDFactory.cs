using System;

using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

using System.Runtime.Versioning;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds one WorkType from the current row of a reader returned by the GetWorkTypeByWorkTypeID
    /// procedure. The caller must have advanced the reader onto a row first.
    /// </summary>
    internal sealed class GetWorkTypeByWorkTypeIDFactory : IDomainObjectFactory<WorkType>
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

            // GetOrdinal throws IndexOutOfRangeException if the procedure stops returning a column
            // with this name, so renaming a column breaks every lookup here.
            int WorkTypeIDIndex = reader.GetOrdinal("WorkTypeID");
            // A NULL column is skipped, so the property keeps the default that the WorkType
            // constructor gives it.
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

            // GetInt16 requires the column to be a smallint. A wider integer type in the procedure
            // would make this read throw an InvalidCastException.
            int DivisionIDIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(DivisionIDIndex))
               workType.DivisionID = reader.GetInt16(DivisionIDIndex);

            return workType;
        }
    }
}
