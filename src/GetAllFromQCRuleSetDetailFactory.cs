/*
 * Builds one QCRuleSetDetail from the row the data reader is currently on, looking up each
 * expected column by name and copying it into the property of the same name. A column is read only
 * when it is not a database null, so a null column leaves that property at the new object's
 * default. The caller must already have moved the reader onto a row. This method neither advances
 * nor closes the reader, so it can be called once per row while the caller walks a result set.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs <see cref="QCRuleSetDetail"/> objects out of a <see cref="IDataReader"/>
    /// </summary>
    /// <remarks>
    /// It is assumed that more than one type will be pulled from the results 
    /// of one select.
    /// </remarks>
    internal class GetAllFromQCRuleSetDetailFactory : IDomainObjectFactory<QCRuleSetDetail>
    {
        /// <summary>
        /// Construct an <see cref="QCRuleSetDetail"/> object from a <see cref="IDataReader"/>
        /// </summary>
        /// <param name="reader">The <see cref="IDataReader"/> to extract the data from</param>
        /// <returns>An instance of <see cref="QCRuleSetDetail"/></returns>
        public QCRuleSetDetail Construct(IDataReader reader)
        {
            // A fresh entity is created on every call, so repeated calls over a result set return
            // independent objects rather than refilling one instance.
            var qCRuleSetDetail = new QCRuleSetDetail();

            // Columns are found by name rather than by fixed position, so their order in the
            // result set does not matter. GetOrdinal throws IndexOutOfRangeException for a name
            // the reader lacks, so every column named here must be present in the result, even
            // when its value may be null.
            int activeIndex = reader.GetOrdinal("Active");
            // The IsDBNull test has to come first because GetBoolean and the other typed getters
            // throw on a database null instead of returning a default.
            if (!reader.IsDBNull(activeIndex))
                qCRuleSetDetail.Active = reader.GetBoolean(activeIndex);

            int commentsIndex = reader.GetOrdinal("Comments");
            if (!reader.IsDBNull(commentsIndex))
                qCRuleSetDetail.Comments = reader.GetString(commentsIndex);

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                qCRuleSetDetail.CreatedBy = reader.GetString(createdByIndex);

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            // GetDateTime does not convert from other types, so the column must hold a date value
            // or the read raises InvalidCastException.
            if (!reader.IsDBNull(createdOnIndex))
                qCRuleSetDetail.CreatedOn = reader.GetDateTime(createdOnIndex);

            int equationIndex = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(equationIndex))
                qCRuleSetDetail.Equation = reader.GetString(equationIndex);

            int equationPrefixIndex = reader.GetOrdinal("EquationPrefix");
            if (!reader.IsDBNull(equationPrefixIndex))
                qCRuleSetDetail.EquationPrefix = reader.GetString(equationPrefixIndex);

            int errorDescriptionIndex = reader.GetOrdinal("ErrorDescription");
            if (!reader.IsDBNull(errorDescriptionIndex))
                qCRuleSetDetail.ErrorDescription = reader.GetString(errorDescriptionIndex);

            int flagColourIndex = reader.GetOrdinal("FlagColour");
            if (!reader.IsDBNull(flagColourIndex))
                qCRuleSetDetail.FlagColour = reader.GetString(flagColourIndex);

            int flagsIndex = reader.GetOrdinal("Flags");
            // Flags is read with GetInt32, so the column must be readable as a 32-bit integer.
            if (!reader.IsDBNull(flagsIndex))
                qCRuleSetDetail.Flags = reader.GetInt32(flagsIndex);

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
                qCRuleSetDetail.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
                qCRuleSetDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

            int qCRuleSetDetailIDIndex = reader.GetOrdinal("QCRuleSetDetailID");
            // The ID is copied like any other column and is not checked here, so a row with a null
            // ID yields an entity whose ID is left unset.
            if (!reader.IsDBNull(qCRuleSetDetailIDIndex))
                qCRuleSetDetail.QCRuleSetDetailID = reader.GetInt32(qCRuleSetDetailIDIndex);

            int qCRuleSetIDIndex = reader.GetOrdinal("QCRuleSetID");
            if (!reader.IsDBNull(qCRuleSetIDIndex))
                qCRuleSetDetail.QCRuleSetID = reader.GetInt32(qCRuleSetIDIndex);

            int qCRuleMethodIDIndex = reader.GetOrdinal("QCRuleMethodID");
            if (!reader.IsDBNull(qCRuleMethodIDIndex))
                qCRuleSetDetail.QCRuleMethodID = reader.GetInt32(qCRuleMethodIDIndex);

            int sequenceNoIndex = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(sequenceNoIndex))
                qCRuleSetDetail.SequenceNo = reader.GetInt32(sequenceNoIndex);

            int isCreateAutoCheckIndex = reader.GetOrdinal("IsCreateAutoCheck");
            // The Boolean columns follow the same rule: a null column leaves the property
            // untouched, which is not the same as reading it as false.
            if (!reader.IsDBNull(isCreateAutoCheckIndex))
                qCRuleSetDetail.IsCreateAutoCheck = reader.GetBoolean(isCreateAutoCheckIndex);

            int checkTypeIndex = reader.GetOrdinal("CheckType");
            if (!reader.IsDBNull(checkTypeIndex))
                qCRuleSetDetail.CheckType = reader.GetString(checkTypeIndex);

            int checkSymbolIndex = reader.GetOrdinal("CheckSymbol");
            if (!reader.IsDBNull(checkSymbolIndex))
                qCRuleSetDetail.CheckSymbol = reader.GetString(checkSymbolIndex);

            int categoryLabelIndex = reader.GetOrdinal("CategoryLabel");
            if (!reader.IsDBNull(categoryLabelIndex))
                qCRuleSetDetail.CategoryLabel = reader.GetString(categoryLabelIndex);

            int isFindStandardIndex = reader.GetOrdinal("IsFindStandard");
            if (!reader.IsDBNull(isFindStandardIndex))
                qCRuleSetDetail.IsFindStandard = reader.GetBoolean(isFindStandardIndex);

            int isApplyOnSamplesIndex = reader.GetOrdinal("IsApplyOnSamples");
            if (!reader.IsDBNull(isApplyOnSamplesIndex))
                qCRuleSetDetail.IsApplyOnSamples = reader.GetBoolean(isApplyOnSamplesIndex);


            // StandardId is the last column read. Columns in the result that are not named here
            // are simply ignored, so a new column needs its own block only if the entity should
            // carry it.
            int standardIdIndex = reader.GetOrdinal("StandardId");
            if (!reader.IsDBNull(standardIdIndex))
                qCRuleSetDetail.StandardId = reader.GetInt32(standardIdIndex);

            // The entity is returned with only its non-null columns filled in and nothing
            // validated, so a caller that needs an ID or a rule set must check for it.
            return qCRuleSetDetail;
        }
    }
}
