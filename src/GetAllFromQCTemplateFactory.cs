/*
 * Turns the current row of a data reader into a new QCTemplate by copying thirteen named columns
 * into the matching properties. The repository's GetAllFromQCTemplate passes this factory to the
 * base Find, together with GetAllFromQCTemplateSelectionFactory, whose stored procedure command
 * supplies the rows read here. Each column is looked up by name and read only when it is not
 * database NULL. A NULL column leaves that property as the new object holds it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetAllFromQCTemplateFactory : IDomainObjectFactory<QCTemplate>
    {
        #region Public Methods

        /// <summary>
        /// Reads only the row the reader already points at and never advances it, so the caller
        /// must have called Read first. A column missing from the result set makes GetOrdinal
        /// throw, and a column of another type makes the typed getter throw.
        /// </summary>
        public QCTemplate Construct(IDataReader reader)
        {
            QCTemplate qCTemplate = new QCTemplate();
            // The ordinal is looked up by name for each column rather than fixed, so the procedure
            // may return the columns in any order.
            int ordinal = reader.GetOrdinal("Active");
            // Checking IsDBNull first is what keeps GetBoolean from being called on a NULL value,
            // which it cannot read.
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.Active = reader.GetBoolean(ordinal);
            }
            
            ordinal = reader.GetOrdinal("AnalysisCodes");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.AnalysisCodes = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("Blank1STDCode");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.Blank1STDCode = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.CreatedBy = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.CreatedOn = reader.GetDateTime(ordinal);
            }
            
            ordinal = reader.GetOrdinal("DigestCodes");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.DigestCodes = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.Flags = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.LastUpdatedBy = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.LocationID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("QCTemplateDescription");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.QCTemplateDescription = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("QCTemplateID");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.QCTemplateID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("QCTemplateName");
            if (!reader.IsDBNull(ordinal))
            {
                qCTemplate.QCTemplateName = reader.GetString(ordinal);
            }

            return qCTemplate;
        }

        #endregion
    }
}
