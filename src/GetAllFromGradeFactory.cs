/*
 * Turns the current row of an IDataReader into a Grade by copying eleven named columns into the
 * matching properties. Construct reads only the row the caller has already moved to and never
 * calls Read, so the caller owns iteration and the reader's lifetime. Each column is found by
 * name, checked for DB NULL and read with a typed accessor. Column order in the result set
 * therefore does not matter, but every name and column type does.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromGradeFactory : IDomainObjectFactory<Grade>
    {
        /// <summary>
        /// Constructs a new Grade instance from a IDataReader.
        /// </summary>
        public Grade Construct(IDataReader reader)
        {
            // A new Grade is built on each call. A column that comes back NULL is skipped, so that
            // property keeps whatever default the Grade constructor gives it.
            var obj = new Grade();
            
            // GetOrdinal throws IndexOutOfRangeException if the result set has no column of this
            // name. All eleven columns must be present even when their values are NULL.
            int ordGradeID = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(ordGradeID))
            {
                obj.GradeID = reader.GetInt32(ordGradeID);
            }
            int ordDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordDivisionID))
            {
                // GetInt16 needs a 16-bit integer column. A wider column type makes the typed
                // accessor throw InvalidCastException instead of converting the value.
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
                obj.Active = reader.GetBoolean(ordActive);
            }
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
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
            
            // The caller decides whether to advance the reader and call Construct again for the
            // next row.
            return obj;
        }
    }
}
