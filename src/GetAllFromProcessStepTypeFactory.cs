/*
 * Maps the row a data reader is on onto a new ProcessStepType, reading eight columns by name. Each
 * column is looked up by ordinal and skipped when it holds a database null; otherwise it is read
 * with the getter for its stored type. The caller must position the reader on a row first, because
 * Construct reads only that row and never advances the reader.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business Factory

    /// <summary>
    /// Factory that constructs a ProcessStepType business entity.
    /// </summary>
    internal class GetAllFromProcessStepTypeFactory : IDomainObjectFactory<ProcessStepType>
    {
        #region IDomainObjectFactory<ProcessStepType> Members

        /// <summary>
        /// Constructs a ProcessStepType business entity from an IDataReader.
        /// </summary>
        /// <param name="reader">The place from which to retrieve ProcessStepType data.</param>
        /// <returns>A ProcessStepType object.</returns>
        public ProcessStepType Construct(IDataReader reader)
        {
            // A new entity for each row keeps values from one row out of the next. Any column
            // found null leaves its property at the starting value.
            ProcessStepType processStepType = new ProcessStepType();
            int ordinalPosition;
            ordinalPosition = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStepType.CreatedBy = reader.GetString(ordinalPosition);
            }
            // The date is read only when it is present, because GetDateTime on a database null
            // throws.
            ordinalPosition = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalPosition) &&
                !reader.IsDBNull(ordinalPosition))
            {
                processStepType.CreatedOn = reader.GetDateTime(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalPosition) &&
                !reader.IsDBNull(ordinalPosition))
            {
                processStepType.Flags = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStepType.LastUpdatedBy = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalPosition) &&
                !reader.IsDBNull(ordinalPosition))
            {
                processStepType.LastUpdatedOn = reader.GetDateTime(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStepType.LocationID = reader.GetInt32(ordinalPosition);
            }
            // GetOrdinal throws if this column is missing from the result set, so every query this
            // factory reads must return ProcessStepTypeID even when it is null.
            ordinalPosition = reader.GetOrdinal("ProcessStepTypeID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStepType.ProcessStepTypeID = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("ProcessStepTypeName");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStepType.ProcessStepTypeName = reader.GetString(ordinalPosition);
            }
            // The entity is returned whatever was null. A row with every column null still yields
            // an object with only starting values.
            return processStepType;
        }
        #endregion
    }
    #endregion
}
