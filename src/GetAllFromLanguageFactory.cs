/*
 * Builds one Language from the reader's current row, copying eight columns by name and skipping
 * any column that holds DB null. LanguageRepository.GetAllFromLanguage passes this factory to Find
 * along with GetAllFromLanguageSelectionFactory, whose command produces the rows. The reader must
 * already be on a row, because this method never calls Read.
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
    /// Implementation factory for GetAllFromLanguage entity
    /// </summary>
    internal class GetAllFromLanguageFactory : IDomainObjectFactory<Language>
    {
        /// <summary>
        /// Constructs a language entity from the current data reader.
        /// </summary>
        public Language Construct(IDataReader reader)
        {
            // A property whose column is null is never assigned, so it keeps whatever the
            // parameterless Language constructor gave it.
            Language language = new Language();

            // Each ordinal is looked up by name, so column order in the result set does not
            // matter. A missing column makes GetOrdinal throw instead of skipping the field.
            int languageIDIndex = reader.GetOrdinal("LanguageID");
            if (!reader.IsDBNull(languageIDIndex)) 
            {
                // The IsDBNull check has to come before this call, because a typed getter throws
                // when the value is null.
                language.LanguageID = reader.GetInt32(languageIDIndex);
            }

            int languageNameIndex = reader.GetOrdinal("LanguageName");
            if (!reader.IsDBNull(languageNameIndex)) 
            {
                language.LanguageName = reader.GetString(languageNameIndex);
            }

            int languageCodeIndex = reader.GetOrdinal("LanguageCode");
            if (!reader.IsDBNull(languageCodeIndex)) 
            {
                language.LanguageCode = reader.GetString(languageCodeIndex);
            }

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex)) 
            {
                language.Flags = reader.GetInt32(flagsIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex)) 
            {
                // The cast wraps the reader's DateTime into the nullable type the property holds.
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

            return language;

        }
    }
}
