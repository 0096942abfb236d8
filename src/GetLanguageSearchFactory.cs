/*
 * Builds one Language per row of the GetLanguageSearch result for
 * LanguageRepository.GetLanguageSearch, copying eight columns by name and skipping nulls. Besides
 * the language fields, it reads RCount into the entity, so every row of a paged search carries
 * that value alongside its own data.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation factory for GetLanguageSearch entity
    /// </summary>
    internal class GetLanguageSearchFactory : IDomainObjectFactory<Language>
    {
        /// <summary>
        /// Constructs a language entity from the current data reader.
        /// </summary>
        public Language Construct(IDataReader reader)
        {
            Language language = new Language();

            // RCount must be present in this result set, although the other Language factories
            // never read it. GetOrdinal throws if it is missing.
            int RCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(RCountIndex)) 
            {
                // RCount is read as a 32-bit integer, like LanguageID and Flags.
                language.RCount = reader.GetInt32(RCountIndex);
            }

            int languageIDIndex = reader.GetOrdinal("LanguageID");
            if (!reader.IsDBNull(languageIDIndex)) 
            {
                language.LanguageID = reader.GetInt32(languageIDIndex);
            }

            int languageNameIndex = reader.GetOrdinal("LanguageName");
            if (!reader.IsDBNull(languageNameIndex)) 
            {
                language.LanguageName = reader.GetString(languageNameIndex);
            }

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex)) 
            {
                language.Flags = reader.GetInt32(flagsIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex)) 
            {
                // The cast wraps the non-null DateTime into the nullable property type.
                language.CreatedOn = (DateTime?)reader.GetDateTime(createdOnIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex)) 
            {
                language.CreatedBy = reader.GetString(createdByIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex)) 
            {
                language.LastUpdatedOn = (DateTime?)reader.GetDateTime(lastUpdatedOnIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex)) 
            {
                language.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            // LanguageCode is not read on this path, so search results keep the constructor's
            // LanguageCode.
            return language;

        }
    }
}
