/*
 * Builds one Language from the reader's current row for
 * LanguageRepository.GetLanguageByLanguageID, which passes it to FindOne with
 * GetLanguageByLanguageIDSelectionFactory. It copies seven columns by name and skips null ones.
 * LanguageCode is not read, so a Language loaded this way keeps the constructor's LanguageCode
 * even if the result set has that column.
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
    /// Implementation factory for GetLanguageByLanguageID entity
    /// </summary>
    internal sealed class GetLanguageByLanguageIDFactory : IDomainObjectFactory<Language>
    {
        /// <summary>
        /// Constructs a language entity from the current data reader.
        /// </summary>
        public Language Construct(IDataReader reader)
        {
            Language language = new Language();

            // GetOrdinal throws when a name is absent, so the result set must contain every column
            // read here.
            int languageIDIndex = reader.GetOrdinal("LanguageID");
            if (!reader.IsDBNull(languageIDIndex)) 
            {
                // This is read as a 32-bit integer, the same type
                // GetLanguageByLanguageIDSelectionFactory sends as the lookup parameter.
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

            // A fresh instance is returned each time, and nothing is cached between calls.
            return language;

        }
    }
}
