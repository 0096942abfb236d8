/*
 * Creates an Equation from the current row of an equation search result. Fourteen columns are read
 * by name, and each is copied to its property only when it is not DBNull, so missing values leave
 * the new entity's defaults in place. The reader must already be on a row, and advancing it is
 * left to the caller.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetEquationSearchFactory : IDomainObjectFactory<Equation>
    {
        /// <summary>
        /// Typed getters must match column types: GetInt32 for the IDs, Flags and RCount,
        /// GetBoolean for Active, GetDateTime for the two dates and GetString for the text columns.
        /// </summary>
        public Equation Construct(IDataReader reader)
        {
            Equation equation = new Equation();
            int ordinal;
            // RCount is read from each row alongside the equation's own fields; GetOrdinal throws
            // if the result set lacks it, as it does for any of these names.
            ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
                equation.RCount = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
                equation.Active = reader.GetBoolean(ordinal);
            ordinal = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(ordinal))
                equation.EquationID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
                equation.LocationID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("EquationPrefix");
            if (!reader.IsDBNull(ordinal))
                equation.EquationPrefix = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("EquationDescription");
            if (!reader.IsDBNull(ordinal))
                equation.EquationDescription = reader.GetString(ordinal);
            // The column named Equation is stored in EquationData, not in a property named after
            // the column.
            ordinal = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(ordinal))
                equation.EquationData = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(ordinal))
                equation.ElementID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("EquationTypeID");
            if (!reader.IsDBNull(ordinal))
                equation.EquationTypeID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
                equation.Flags = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
                equation.LastUpdatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                equation.LastUpdatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
                equation.CreatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                equation.CreatedBy = reader.GetString(ordinal);
            return equation;
        }
    }
}
