/*
 * Turns the rows of the get-all PhoneEmailType query into PhoneEmailType objects, and builds the
 * command that fetches them. The selection factory creates a "GetAllFromPhoneEmailType"
 * stored-procedure command with no parameters. The row factory then builds one entity for each row
 * read. The selection factory also implements the name mapper, but it has no parameters to map.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal class GetAllFromPhoneEmailTypeFactory : IDomainObjectFactory<PhoneEmailType>
    {
        /// <summary>
        /// Constructs a PhoneEmailType.
        /// </summary>
        /// <param name="reader">An IDataReader with a row to construct a PhoneEmailType from.</param>
        public PhoneEmailType Construct(IDataReader reader)
        {
            // Each row gets a new entity. A column that is database null is skipped, so its
            // property keeps the new object's default.
            PhoneEmailType phoneEmailType = new PhoneEmailType();

            // Columns are looked up by name, so their order in the result does not matter, but
            // each named column must be present for GetOrdinal to succeed. Each getter must match
            // the column's type, e.g. LocationID as Int32.
            int ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                phoneEmailType.CreatedBy = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                phoneEmailType.CreatedOn = reader.GetDateTime(ordinal);
            }
            
            ordinal = reader.GetOrdinal("DisplayName");
            if (!reader.IsDBNull(ordinal))
            {
                phoneEmailType.DisplayName = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                phoneEmailType.LastUpdatedBy = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                phoneEmailType.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                phoneEmailType.LocationID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("PhoneEmailTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                phoneEmailType.PhoneEmailTypeID = reader.GetInt32(ordinal);
            }
            

            return phoneEmailType;
        }
    }

    internal sealed class GetAllFromPhoneEmailTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the SelectCommand to get all PhoneEmailTypes.
        /// </summary>
        /// <param name="db">The database.</param>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is ignored: the command has no parameters and so applies no
            // filter.
            return db.GetStoredProcCommand("GetAllFromPhoneEmailType");
        }

        /// <summary>
        /// This should never be called.
        /// </summary>
        /// <param name="dbParameter">The database object to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There is no parameter name to map, so every call throws ArgumentException. If this
            // query raises a validation error, the mapping step ends with this exception.
            throw new ArgumentException(
                                              string.Format(
                                                  CultureInfo.CurrentCulture,
                                                  GenericResources.InvalidParameterName),
                                              dbParameter);
        }
    }
}
