/*
 * Turns the single row returned for a Mills looked up by id into a Mills entity;
 * MillsRepository.GetMillsByMillsID passes it to the base FindOne. It reads ten columns, each
 * looked up by name, and skips database nulls so those properties keep their defaults. LocationID
 * is not read here, so it keeps its default too.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// A factory for constructing Mills objects
    /// </summary>
    internal sealed class GetMillsByMillsIDFactory : IDomainObjectFactory<Mills>
    {
        /// <summary>
        /// Constructs a Mills business entity based upon the contents of the current row in the provided IDataReader
        /// </summary>
        /// <param name="reader">An initialized IDataReader, which points to valid data</param>
        /// <returns>A Mills with property values initialized to the contents of the current row in the provided IDataReader</returns>
        public Mills Construct(IDataReader reader)
        {
            Mills newMills = new Mills();
			// The ordinal is reassigned before each column, so each lookup and its read must stay
			// paired.
			int propertyOrdinal = reader.GetOrdinal("MillsID");

            // A null MillsID leaves the id at its default instead of reaching GetInt32, which
            // throws on a null.
            if (!reader.IsDBNull(propertyOrdinal))
            {
                newMills.MillsID = reader.GetInt32(propertyOrdinal);
            }

			propertyOrdinal = reader.GetOrdinal("MillsName");

            if (!reader.IsDBNull(propertyOrdinal))
            {
                newMills.MillsName = reader.GetString(propertyOrdinal);
            }

			propertyOrdinal = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(propertyOrdinal))
            {
                newMills.Flags = reader.GetInt32(propertyOrdinal);
            }

			propertyOrdinal = reader.GetOrdinal("Active");

            if (!reader.IsDBNull(propertyOrdinal))
            {
				if (!reader.IsDBNull(propertyOrdinal))
				{
				newMills.Active = reader.GetBoolean(propertyOrdinal);
					}
			}

			// The audit column names are lower camel case here, unlike the PascalCase names in
			// GetAllFromMillsFactory, so a column rename must be checked against both spellings.
			propertyOrdinal = reader.GetOrdinal("createdOn");

            if (!reader.IsDBNull(propertyOrdinal))
            {
                newMills.CreatedOn = reader.GetDateTime(propertyOrdinal);
            }

			propertyOrdinal = reader.GetOrdinal("createdBy");

            if (!reader.IsDBNull(propertyOrdinal))
            {
                newMills.CreatedBy = reader.GetString(propertyOrdinal);
            }

			propertyOrdinal = reader.GetOrdinal("lastUpdatedBy");

            if (!reader.IsDBNull(propertyOrdinal))
            {
                newMills.LastUpdatedBy = reader.GetString(propertyOrdinal);
            }

			propertyOrdinal = reader.GetOrdinal("lastUpdatedOn");

            if (!reader.IsDBNull(propertyOrdinal))
            {
                newMills.LastUpdatedOn = reader.GetDateTime(propertyOrdinal);
            }

			propertyOrdinal = reader.GetOrdinal("PrepCode");

            if (!reader.IsDBNull(propertyOrdinal))
            {
                newMills.PrepCode = reader.GetString(propertyOrdinal);
            }

			propertyOrdinal = reader.GetOrdinal("PrepUnit");

            if (!reader.IsDBNull(propertyOrdinal))
            {
                newMills.PrepUnit = reader.GetString(propertyOrdinal);
            }

            // Properties whose columns were null, and LocationID, keep the values the Mills
            // constructor gave them.
            return newMills;
        }
    }
}
