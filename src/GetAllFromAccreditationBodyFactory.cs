using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Provides the ability to handle GetAllFromAccreditationBody according to the type of DAO factory is beeing used.
	/// </summary>
    /// <remarks>  
	/// Repository Pattern: Domain Object Factory. Used to encapsulate building business entities from query results
	/// depending on the DAO factory being used. 
	/// DO NOT MODIFY - CHANGES TO THIS REFERENCE IMPLEMENTATION MAYBE OVERRIDDEN BY A CODE GENERATION PROCESS.
	///</remarks>
    internal class GetAllFromAccreditationBodyFactory : IDomainObjectFactory<AccreditationBody>
    {
        #region -- Public Methods --
        /// <summary>
        /// Create a AccreditationBody object from the current database type using the IDataReader.
        /// If a field not found in query, property will be left with default value.
        /// </summary>
        public AccreditationBody Construct(IDataReader reader)
        {
            // Columns that are NULL leave the property at its default, so callers cannot tell NULL
            // from an unset value.
            AccreditationBody accreditationBody = new AccreditationBody();
            {
                // GetOrdinal throws if the column is missing, so every column read here must exist
                // in the result set despite the summary's wording.
                int ordinal = reader.GetOrdinal("AccreditationBodyID");
                if (!reader.IsDBNull(ordinal))
                {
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
                    // The value is cast straight to a byte array, so the column must be binary;
                    // another type fails with an invalid cast.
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
                    // GetDecimal needs a decimal column; a float column would throw rather than
                    // convert.
                    accreditationBody.DefaultMinReportThreshold = reader.GetDecimal(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("Active");
                if (!reader.IsDBNull(ordinal))
                {
                    // GetBoolean expects a bit column; an integer column would throw.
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
                    // CreatedOn and the other audit columns are copied as read, with no time-zone
                    // conversion.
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

            // One entity per row; the caller drives the reader and calls this once for each row.
            return accreditationBody;
        }
        #endregion
    }
}
