/*
 * Carries the translation search criteria in GetObjectTranslationSearchIdentity and turns them
 * into a GetObjectTranslationSearch procedure command. Eight filter values mirror
 * ObjectTranslation fields, and three more, CurrentPage, PageSize and SortBy, are passed to the
 * procedure the same way. The selection factory copies every criterion into a camelCase parameter,
 * and its mapper translates those parameter names back to PascalCase property names.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Plain holder of nullable criteria; it has no equality or validation logic.
    /// </summary>
    internal class GetObjectTranslationSearchIdentity
    {
        /// <summary>
        /// All eleven arguments are stored as given; none is checked, so null is accepted for each.
        /// </summary>
        public GetObjectTranslationSearchIdentity(
            int? objectTranslationID, 
            int? languageID, 
            string belongsTo, 
            string recordID,
            string translation,
            int? locationID,
            string fieldName,
            int? flags,
            int? currentPage,
            int? pageSize,
            string sortBy
        )
        {            
            this.ObjectTranslationID = objectTranslationID; 
            this.LanguageID = languageID; 
            this.BelongsTo = belongsTo; 
            this.RecordID = recordID;
            this.Translation = translation;
            this.LocationID = locationID;
            this.FieldName = fieldName;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        /// <summary>
        /// Setters are public, so criteria may still change after construction;
        /// ConstructSelectCommand reads them at call time.
        /// </summary>
        public int? ObjectTranslationID { get;set; }
        public int? LanguageID { get;set; }
        public string BelongsTo { get;set; }
        public string RecordID { get;set; }
        public string Translation { get;set; }
        public int? LocationID { get;set; }
        public string FieldName { get;set; }
        public int? Flags { get;set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }        
    }

    internal sealed class GetObjectTranslationSearchSelectionFactory : ISelectionFactory<GetObjectTranslationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Every criterion is added unconditionally with the value-carrying overload, nulls
        /// included, unlike the insert and update factories, which pick the value-less overload for
        /// null fields.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetObjectTranslationSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetObjectTranslationSearch");
            
            db.AddInParameter(dbCommand, "objectTranslationID", DbType.Int32, domainObject.ObjectTranslationID);
            db.AddInParameter(dbCommand, "languageID", DbType.Int32, domainObject.LanguageID);
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(dbCommand, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(dbCommand, "translation", DbType.String, domainObject.Translation);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "fieldName", DbType.String, domainObject.FieldName);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            
            // These three parameters come from the identity only, not from ObjectTranslation, and
            // the mapper still maps them to identity property names.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is ordinal and case-sensitive, so "languageID" yields "LanguageID" while
            // "LanguageID" falls to the default and throws ArgumentException with the name as
            // paramName.
            switch (dbParameter)
            {
                case "objectTranslationID":
                    return "ObjectTranslationID";
                case "languageID":
                    return "LanguageID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "translation":
                    return "Translation";
                case "locationID":
                    return "LocationID";
                case "fieldName":
                    return "FieldName";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
