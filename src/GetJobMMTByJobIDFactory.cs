/*
 * Builds a JobMMT from whichever row the caller has already moved the reader onto; Construct never
 * calls Read itself. Most fields follow the same steps: look the column up by name, skip it when
 * the value is database NULL, and otherwise read it with the getter for its type. The last six
 * fields go through the GetDataValue helper instead.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Text;

    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Bravenor.LIMS.DAL.DataAccess;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Construct <see cref="JobMMT"/> objects.
    /// </summary>
    internal sealed class GetJobMMTByJobIDFactory : IDomainObjectFactory<JobMMT>
    {
        #region IDomainObjectFactory<JobMMT> Members

        /// <summary>
        /// Construct a <see cref="JobMMT"/> from the <paramref name="reader"/>
        /// </summary>
        /// <param name="reader">
        /// The data reader.
        /// </param>
        /// <returns>
        /// The <see cref="JobMMT"/>.
        /// </returns>
        public JobMMT Construct(IDataReader reader)
        {
            // A field whose column is NULL is skipped and keeps the value a new JobMMT starts
            // with. Each call creates a fresh entity, so no value carries over from one row to the
            // next.
            var entity = new JobMMT();

            // GetOrdinal throws IndexOutOfRangeException when the result set has no column of that
            // name. Every name checked in these blocks must therefore appear in the rows being
            // read, even when its value is NULL. The one ordinal variable is reassigned before
            // each check.
            int ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                // The getter sets the expected type. JobID is read as a 64-bit integer, Flags as a
                // 32-bit one, the Is* columns as booleans and the *On columns as dates. A column
                // returned with a different type can make the getter throw instead of converting.
                entity.JobID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("BoxNo");
            if (!reader.IsDBNull(ordinal))
            {
                entity.BoxNo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Team");
            if (!reader.IsDBNull(ordinal))
            {
                entity.Team = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("JobCoordinator");
            if (!reader.IsDBNull(ordinal))
            {
                entity.JobCoordinator = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LotNo");
            if (!reader.IsDBNull(ordinal))
            {
                entity.LotNo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("GradeOrdered");
            if (!reader.IsDBNull(ordinal))
            {
                entity.GradeOrdered = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("IsMadeUpComposite");
            if (!reader.IsDBNull(ordinal))
            {
                entity.IsMadeUpComposite = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("IsNoMsds");
            if (!reader.IsDBNull(ordinal))
            {
                entity.IsNoMsds = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("Presentation");
            if (!reader.IsDBNull(ordinal))
            {
                entity.Presentation = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("IsActivated");
            if (!reader.IsDBNull(ordinal))
            {
                entity.IsActivated = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("IsActivatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                entity.IsActivatedOn = reader.GetDateTime(ordinal);
            }

            // The column and the property are both spelled IsAvtivatedBy, and GetOrdinal matches
            // that exact name. Renaming only one side breaks this read.
            ordinal = reader.GetOrdinal("IsAvtivatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                entity.IsAvtivatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                entity.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                entity.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                entity.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                entity.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                entity.LastUpdatedBy = reader.GetString(ordinal);
            }


            // These six reads pass a column name and a target type to the GetDataValue helper
            // instead of using the ordinal-and-IsDBNull steps above. The helper's result is always
            // assigned, so these properties are written on every call.
            entity.EntryBy = reader.GetDataValue<string>("EntryBy");
            entity.EntryDate = reader.GetDataValue<DateTime?>("EntryDate");
            entity.ExternalSourceSystem = reader.GetDataValue<string>("ExternalSourceSystem");
            entity.ExternalDestinationSystem = reader.GetDataValue<string>("ExternalDestinationSystem");
            entity.HoldReason = reader.GetDataValue<string>("HoldReason");
            entity.WeightRef = reader.GetDataValue<string>("WeightRef");

            return entity;
        }

        #endregion
    }
}
