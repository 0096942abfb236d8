/*
 * Fills a new ObjectTranslation from the current row of a reader returned for a lookup by
 * ObjectTranslationID. Construct does not call Read, so the caller must position the reader first.
 * Each of the twelve columns is located by name and copied only when it is not DBNull; a null
 * column leaves the property at the value the new instance starts with.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetObjectTranslationByObjectTranslationIDFactory : IDomainObjectFactory<ObjectTranslation>
    {
        /// <summary>
        /// Column order in the result set is irrelevant because each index comes from GetOrdinal,
        /// but every named column must be present; an absent one fails before any later property is
        /// set, and the partly filled object is not returned.
        /// </summary>
        public ObjectTranslation Construct(IDataReader reader)
        {
            ObjectTranslation objectTranslation = new ObjectTranslation();
            // ObjectTranslationID, LanguageID, LocationID and Flags use GetInt32, so those columns
            // must be 32-bit integers; RecordID is read with GetString, not GetInt32.
            int ObjectTranslationIDIndex = reader.GetOrdinal("ObjectTranslationID");
             if (!reader.IsDBNull(ObjectTranslationIDIndex))
               objectTranslation.ObjectTranslationID = reader.GetInt32(ObjectTranslationIDIndex);
            int LanguageIDIndex = reader.GetOrdinal("LanguageID");
             if (!reader.IsDBNull(LanguageIDIndex))
               objectTranslation.LanguageID = reader.GetInt32(LanguageIDIndex);
            int BelongsToIndex = reader.GetOrdinal("BelongsTo");
             if (!reader.IsDBNull(BelongsToIndex))
               objectTranslation.BelongsTo = reader.GetString(BelongsToIndex);
            int RecordIDIndex = reader.GetOrdinal("RecordID");
             if (!reader.IsDBNull(RecordIDIndex))
               objectTranslation.RecordID = reader.GetString(RecordIDIndex);
            int TranslationIndex = reader.GetOrdinal("Translation");
             if (!reader.IsDBNull(TranslationIndex))
               objectTranslation.Translation = reader.GetString(TranslationIndex);
            int LocationIDIndex = reader.GetOrdinal("LocationID");
             if (!reader.IsDBNull(LocationIDIndex))
               objectTranslation.LocationID = reader.GetInt32(LocationIDIndex);
            int FieldNameIndex = reader.GetOrdinal("FieldName");
             if (!reader.IsDBNull(FieldNameIndex))
               objectTranslation.FieldName = reader.GetString(FieldNameIndex);
            int FlagsIndex = reader.GetOrdinal("Flags");
             if (!reader.IsDBNull(FlagsIndex))
               objectTranslation.Flags = reader.GetInt32(FlagsIndex);
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
             if (!reader.IsDBNull(CreatedOnIndex))
               objectTranslation.CreatedOn = reader.GetDateTime(CreatedOnIndex);
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
             if (!reader.IsDBNull(CreatedByIndex))
               objectTranslation.CreatedBy = reader.GetString(CreatedByIndex);
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
             if (!reader.IsDBNull(LastUpdatedOnIndex))
               objectTranslation.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
             if (!reader.IsDBNull(LastUpdatedByIndex))
               objectTranslation.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
            return objectTranslation;
        }
    }
}
