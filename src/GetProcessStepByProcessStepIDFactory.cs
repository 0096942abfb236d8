/*
 * Builds a ProcessStep from the row a data reader is on, using the same seventeen columns, null
 * checks and typed getters as GetAllFromProcessStepFactory, line for line. Each column is located
 * by name, skipped when it holds a database null, and read with the getter that matches its stored
 * type. The reader has to be on a row already, since this method reads the current row and never
 * advances.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business Factory

    /// <summary>
    /// Factory that constructs a ProcessStep business entity.
    /// </summary>
    internal sealed class GetProcessStepByProcessStepIDFactory : IDomainObjectFactory<ProcessStep>
    {
        #region IDomainObjectFactory<ProcessStep> Members

        /// <summary>
        /// Constructs a ProcessStep business entity from an IDataReader.
        /// </summary>
        /// <param name="reader">The place from which to retrieve ProcessStep data.</param>
        /// <returns>A ProcessStep object.</returns>
        public ProcessStep Construct(IDataReader reader)
        {
            // Starting from a new object means a null column yields the property's starting value
            // and never a value left over from another call.
            ProcessStep processStep = new ProcessStep();
            int ordinalPosition;
            // Looking the column up by name makes the mapping independent of column order. A
            // result set without a column named Active makes GetOrdinal throw.
            ordinalPosition = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinalPosition) &&
                !reader.IsDBNull(ordinalPosition))
            {
                // The bit column becomes Active only when present. A database null would make
                // GetBoolean throw.
                processStep.Active = reader.GetBoolean(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("AssemblyNameSpace");
            if (!reader.IsDBNull(ordinalPosition))
            {
                // Text columns are read only when present, so a null string column leaves the
                // property at its starting value, not an empty string.
                processStep.AssemblyNameSpace = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("AssemblyURL");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStep.AssemblyURL = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStep.CreatedBy = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalPosition) &&
                !reader.IsDBNull(ordinalPosition))
            {
                // GetDateTime needs a date or time column, and the value is taken as stored, with
                // no conversion of zone.
                processStep.CreatedOn = reader.GetDateTime(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalPosition) &&
                !reader.IsDBNull(ordinalPosition))
            {
                // Flags must come back as a 32-bit integer column for GetInt32 to read it.
                processStep.Flags = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStep.LastUpdatedBy = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalPosition) &&
                !reader.IsDBNull(ordinalPosition))
            {
                processStep.LastUpdatedOn = reader.GetDateTime(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStep.LocationID = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("Mode");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStep.Mode = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("PreProcessStepID");
            if (!reader.IsDBNull(ordinalPosition) &&
                !reader.IsDBNull(ordinalPosition))
            {
                // A missing predecessor stored as null is skipped, so PreProcessStepID keeps its
                // starting value for such a row.
                processStep.PreProcessStepID = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("ProcessDescription");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStep.ProcessDescription = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("ProcessName");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStep.ProcessName = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("ProcessStepID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                // Even the identifying column is optional here. A null ProcessStepID does not
                // throw; the ID stays at its starting value.
                processStep.ProcessStepID = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("ProcessStepTypeID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStep.ProcessStepTypeID = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("ViewModelType");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStep.ViewModelType = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("ViewType");
            if (!reader.IsDBNull(ordinalPosition))
            {
                processStep.ViewType = reader.GetString(ordinalPosition);
            }
            // Nothing in this method checks the result, so an all-null row still comes back as an
            // entity.
            return processStep;
        }
        #endregion
    }
    #endregion
}
