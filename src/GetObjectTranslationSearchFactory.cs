/*
 * Fills a new ObjectTranslation from the current row of the GetObjectTranslationSearch results. It
 * reads the same twelve columns as the by-ID factory plus RCount, each located by name and copied
 * only when not DBNull. The caller advances the reader and calls Construct once per row; the
 * method itself never moves it.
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
    internal class GetObjectTranslationSearchFactory : IDomainObjectFactory<ObjectTranslation>
    {
        public ObjectTranslation Construct(IDataReader reader)
        {
            // Skipped DBNull columns leave the property at whatever value the new instance starts
            // with, so callers cannot tell a null column from an unset one.
            ObjectTranslation objectTranslation = new ObjectTranslation();
            
            // RCount is a column of every result row, not a separate result set, so the search
            // procedure's rows must carry it or GetOrdinal fails here before any other field is
            // read.
            int RCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(RCountIndex))
                objectTranslation.RCount = reader.GetInt32(RCountIndex);
                
            // The remaining reads match GetObjectTranslationByObjectTranslationIDFactory one for
            // one; a column change in the shared entity needs editing in both factories.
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
            // The returned object is new on every call, so rows are never merged.
            return objectTranslation;
        }
    }
}
