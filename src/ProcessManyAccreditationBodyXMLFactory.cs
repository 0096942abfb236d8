/*
 * Turns one row of the ProcessManyAccreditationBodyXML result into an AccreditationBody by looking
 * up each column by name and copying every non-null value onto the property of the same name.
 * Construct never advances the reader, so the caller must put it on a row first and calls it once
 * per row. It reads the same columns as GetAllFromAccreditationBodyFactory plus ActionRequired, so
 * this stored procedure's result set has to carry that extra column too.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Provides the ability to handle ProcessManyAccreditationBodyXML according to the type of DAO factory is beeing used.
	/// </summary>
    /// <remarks>  
	/// Repository Pattern: Domain Object Factory. Used to encapsulate building business entities from query results
	/// depending on the DAO factory being used. 
	/// DO NOT MODIFY - CHANGES TO THIS REFERENCE IMPLEMENTATION MAYBE OVERRIDDEN BY A CODE GENERATION PROCESS.
	///</remarks>
    internal class ProcessManyAccreditationBodyXMLFactory : IDomainObjectFactory<AccreditationBody>
    {
        #region -- Public Methods --
        /// <summary>
        /// Create a AccreditationBody object from the current database type using the IDataReader.
        /// If a field not found in query, property will be left with default value.
        /// </summary>
        public AccreditationBody Construct(IDataReader reader)
        {
            // A new entity is made on each call, so rows never share state; any property whose
            // column is NULL keeps the value the AccreditationBody constructor gives it.
            AccreditationBody accreditationBody = new AccreditationBody();
            {
                // GetOrdinal finds the column by name, so column order in the result set does not
                // matter, but a name the result lacks makes GetOrdinal throw instead of being
                // skipped.
                int ordinal = reader.GetOrdinal("AccreditationBodyID");
                // The DBNull check has to come first because typed getters such as GetInt32 throw
                // when the value is NULL.
                if (!reader.IsDBNull(ordinal))
                {
                    // GetInt32 needs the column to hold a 32-bit integer; typed getters do not
                    // convert from other numeric types.
                    accreditationBody.AccreditationBodyID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("AccreditationBodyName");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationBody.AccreditationBodyName = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("Country");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationBody.Country = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("AccreditationBodyDescription");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationBody.AccreditationBodyDescription = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("AccreditationLogo");
                if (!reader.IsDBNull(ordinal))
                {
                    // IDataReader has no typed getter that returns a whole binary array, so the
                    // boxed value from GetValue is cast to byte[]; a column of any other type
                    // makes this cast throw InvalidCastException.
                    accreditationBody.AccreditationLogo = (byte[])reader.GetValue(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("AccreditationLogoText");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationBody.AccreditationLogoText = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("DefaultMinReportThreshold");
                if (!reader.IsDBNull(ordinal))
                {
                    // GetDecimal keeps the threshold exact, so 0.05 stays 0.05 with no
                    // floating-point rounding.
                    accreditationBody.DefaultMinReportThreshold = reader.GetDecimal(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("Active");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationBody.Active = reader.GetBoolean(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationBody.Flags = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("CreatedOn");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationBody.CreatedOn = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationBody.CreatedBy = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationBody.LastUpdatedOn = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationBody.LastUpdatedBy = reader.GetString(ordinal);
                }
            }
            {
                // ActionRequired is read as text like the other string columns, and a NULL leaves
                // the property unset.
                int ordinal = reader.GetOrdinal("ActionRequired");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationBody.ActionRequired = reader.GetString(ordinal);
                }
            }

            // The reader is left on the same row, so the caller decides whether to move on to the
            // next one.
            return accreditationBody;
        }
        #endregion
    }
}
