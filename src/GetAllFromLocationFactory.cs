/*
 * Builds one Location from the data reader's current row by copying each named column into the
 * property of the same name. Construct never calls Read, so the caller must already have the
 * reader on a row, and it handles one row per call. Every column is looked up by name, so column
 * order in the result set does not matter, but a name missing from the result makes GetOrdinal
 * throw.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;
using GenericRes = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromLocationFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Location>
    {
        public BraveNor.LIMS.DAL.BusinessEntities.Location Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.Location returnObject = new BraveNor.LIMS.DAL.BusinessEntities.Location();

            int ordinal = reader.GetOrdinal("Active");
            
            // The DBNull check comes before every typed read because getters such as GetBoolean
            // and GetInt32 do not accept a null column; a null column simply leaves its property
            // unassigned.
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("AddressID");
            
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.AddressID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("Description");
            
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.Description = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
         
            ordinal = reader.GetOrdinal("LocationAbbreviation");
            
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.LocationAbbreviation = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationName");
            
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.LocationName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("TimeZone");
            
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.TimeZone = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CurrencyID");

            if (!reader.IsDBNull(ordinal))
            {
                // CurrencyID and GlobalCurrencyID are separate columns, each behind its own null
                // check, so one can be set while the other stays untouched.
                returnObject.CurrencyID =  reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("GlobalCurrencyID");

            if (!reader.IsDBNull(ordinal))
            {
                returnObject.GlobalCurrencyID =  reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ConnectionString");

            if (!reader.IsDBNull(ordinal))
            {
                // ConnectionString and WCFString are copied as plain strings, with no parsing or
                // checking here.
                returnObject.ConnectionString =  reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("WCFString");

            if (!reader.IsDBNull(ordinal))
            {
                returnObject.WCFString = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("IsDirectCall");

            if (!reader.IsDBNull(ordinal))
            {
                // IsDirectCall is read with GetBoolean, so the column has to come back as a
                // boolean.
                returnObject.IsDirectCall = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
            {
                // DivisionID is read with GetInt16, unlike the other ID columns read with
                // GetInt32, so the result column has to be a 16-bit integer for this read to work.
                returnObject.DivisionID = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("ResponsibleUnit");
            if (!reader.IsDBNull(ordinal))
            {
                returnObject.ResponsibleUnit = reader.GetString(ordinal);
            }

            // The Location is returned even when every column was null, in which case none of its
            // properties was assigned here.
            return returnObject;
        }
    }
}
