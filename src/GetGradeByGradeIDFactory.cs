/*
 * Maps one IDataReader row to a Grade using the same eleven columns, null checks and typed
 * accessors as GetAllFromGradeFactory. A change to a Grade column's name or type must be made in
 * both factories for both to keep reading it. Construct works on the row the caller has positioned
 * and does not advance the reader. Columns are looked up by name, so their order is free, but each
 * name must exist.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetGradeByGradeIDFactory : IDomainObjectFactory<Grade>
    {
        /// <summary>
        /// Constructs a new Grade instance from a IDataReader.
        /// </summary>
        public Grade Construct(IDataReader reader)
        {
            // Properties stay at their defaults for every column that comes back NULL. For
            // example, a NULL DivisionID leaves DivisionID unassigned rather than reading a value
            // into it.
            var obj = new Grade();
            
            int ordGradeID = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(ordGradeID))
            {
                obj.GradeID = reader.GetInt32(ordGradeID);
            }
            int ordDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordDivisionID))
            {
                obj.DivisionID = reader.GetInt16(ordDivisionID);
            }
            int ordGradeName = reader.GetOrdinal("GradeName");
            if (!reader.IsDBNull(ordGradeName))
            {
                obj.GradeName = reader.GetString(ordGradeName);
            }
            int ordGradeDescription = reader.GetOrdinal("GradeDescription");
            if (!reader.IsDBNull(ordGradeDescription))
            {
                obj.GradeDescription = reader.GetString(ordGradeDescription);
            }
            int ordActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordActive))
            {
                // GetBoolean expects a bit column. A numeric column here would throw
                // InvalidCastException rather than map 0 and 1 to false and true.
                obj.Active = reader.GetBoolean(ordActive);
            }
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                // Flags is read as a 32-bit int and copied unchanged. This factory gives its bits
                // no meaning.
                obj.Flags = reader.GetInt32(ordFlags);
            }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                obj.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                obj.CreatedBy = reader.GetString(ordCreatedBy);
            }
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                obj.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                obj.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }
            int ordBarcode = reader.GetOrdinal("Barcode");
            if (!reader.IsDBNull(ordBarcode))
            {
                obj.Barcode = reader.GetString(ordBarcode);
            }
            
            return obj;
        }
    }
}
