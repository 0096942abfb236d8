/*
 * Reads the row a data reader is on into a new ProcessStepType, copying eight columns by name. For
 * each column the ordinal is looked up, database nulls are skipped, and the value is read with the
 * getter for its type. The caller must already have moved the reader onto a row, because this
 * method never advances it.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business Factory

    /// <summary>
    /// Factory that constructs a ProcessStepType business entity.
    /// </summary>
    internal sealed class GetProcessStepTypeByProcessStepTypeIDFactory : IDomainObjectFactory<ProcessStepType>
    {
        #region IDomainObjectFactory<ProcessStepType> Members

        /// <summary>
        /// Constructs a ProcessStepType business entity from an IDataReader.
        /// </summary>
        /// <param name="reader">The place from which to retrieve ProcessStepType data.</param>
        /// <returns>A ProcessStepType object.</returns>
        public ProcessStepType Construct(IDataReader reader)
        {
            // The new object holds the values a ProcessStepType starts with. Those remain for any
            // column found null below.
            ProcessStepType stepType = new ProcessStepType();
            int position;
            // GetOrdinal throws when the column name is absent, so the by-ID query has to return
            // all eight columns read here.
            position = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(position))
            {
                stepType.CreatedBy = reader.GetString(position);
            }
            position = reader.GetOrdinal("CreatedOn");
            // GetDateTime would throw on a database null, which is why the value is read only when
            // present.
            if (!reader.IsDBNull(position) &&
                !reader.IsDBNull(position))
            {
                stepType.CreatedOn = reader.GetDateTime(position);
            }
            position = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(position) &&
                !reader.IsDBNull(position))
            {
                stepType.Flags = reader.GetInt32(position);
            }
            position = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(position))
            {
                stepType.LastUpdatedBy = reader.GetString(position);
            }
            position = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(position) &&
                !reader.IsDBNull(position))
            {
                stepType.LastUpdatedOn = reader.GetDateTime(position);
            }
            position = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(position))
            {
                stepType.LocationID = reader.GetInt32(position);
            }
            // The key is guarded too. A null ProcessStepTypeID leaves the ID at its starting value
            // rather than throwing.
            position = reader.GetOrdinal("ProcessStepTypeID");
            if (!reader.IsDBNull(position))
            {
                stepType.ProcessStepTypeID = reader.GetInt32(position);
            }
            position = reader.GetOrdinal("ProcessStepTypeName");
            if (!reader.IsDBNull(position))
            {
                stepType.ProcessStepTypeName = reader.GetString(position);
            }
            // The entity is returned even if every column was null.
            return stepType;
        }
        #endregion
    }
    #endregion
}
