/*
 * Builds one AuditType from the current row of the GetAuditTypeByAuditTypeID result.
 * AuditTypeRepository.GetAuditTypeByAuditTypeID passes it to FindOne alongside the selection
 * factory that sends the ID. It reads the same seven columns, by name, as the other AuditType
 * factories and leaves the reader's position alone.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This GetAuditTypeByAuditTypeIDFactory class is used to represent the Factory for retrieving AuditType
    /// </summary>
    internal sealed class GetAuditTypeByAuditTypeIDFactory : IDomainObjectFactory<AuditType>
    {
        #region Method to Construct AuditType
        /// <summary>
        /// This Method to Construct AuditType from DataReader
        /// </summary>
        public AuditType Construct(IDataReader reader)
        {
			// Every call starts from a new AuditType, so no values carry over between rows. A
			// DBNull column leaves its member at the constructor's default.
			AuditType auditType = new AuditType();
        
            #region Initializing AuditType
            
            int auditTypeIDIndex = reader.GetOrdinal("AuditTypeID");
            // The IsDBNull check comes before each typed getter because GetInt32, GetString and
            // GetDateTime cannot return a database null. The ordinal is looked up by column name,
            // which throws if the column is absent.
            if (!(reader.IsDBNull(auditTypeIDIndex)))
            {
                auditType.AuditTypeID = reader.GetInt32(auditTypeIDIndex);
            }
            int auditTypeNameIndex = reader.GetOrdinal("AuditTypeName");
            if (!(reader.IsDBNull(auditTypeNameIndex)))
            {
                auditType.AuditTypeName = reader.GetString(auditTypeNameIndex);
            }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(createdByIndex)))
            {
                auditType.CreatedBy = reader.GetString(createdByIndex);
            }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(createdOnIndex)))
            {
                auditType.CreatedOn = reader.GetDateTime(createdOnIndex);
            }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!(reader.IsDBNull(lastUpdatedByIndex)))
            {
                auditType.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!(reader.IsDBNull(lastUpdatedOnIndex)))
            {
                auditType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!(reader.IsDBNull(locationIDIndex)))
            {
                auditType.LocationID = reader.GetInt32(locationIDIndex);
            }
            #endregion Initializing AuditType
            return auditType;
        }
        #endregion Method to Construct AuditType
	}
}
