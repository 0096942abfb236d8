/*
 * Builds a reduced JobElement from the current reader row that carries only AnalysisCode, JobID
 * and LocationID. Every other property stays as a new JobElement has it.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates GetPriorityJobElements.sql
    /// </summary>
    internal class GetPriorityJobElementsFactory : IDomainObjectFactory<JobElement>
    {

        /// <summary>
        /// Only these three columns need to exist in the result set. Any other columns the
        /// procedure returns are never looked up.
        /// </summary>
        public JobElement Construct(IDataReader reader) 
        {
            JobElement businessEntity = new JobElement();
            int ordinalAnalysisCode = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinalAnalysisCode))
            {
                businessEntity.AnalysisCode = reader.GetString(ordinalAnalysisCode);
            }
            int ordinalJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinalJobID))
            {
                // JobID is read as a 64-bit value and cast to int before it is assigned. For
                // example, 42 in the row becomes the int 42.
                businessEntity.JobID = (int)reader.GetInt64(ordinalJobID);
            }
            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                businessEntity.LocationID = reader.GetInt32(ordinalLocationID);
            }
            // The entity is returned even when all three columns were NULL.
            return businessEntity;
        }
    }
}
