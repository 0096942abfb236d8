/*
 * Maps one row of the criteria search result to an InvoiceCalConfigDetailCriteria. Besides the ten
 * entity columns read by the other criteria factories, it first reads RCount, so the search
 * procedure's result set must include that column as well. Each column is located by name and
 * assigned only when it is not DBNull; the caller moves the reader from row to row.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetInvoiceCalConfigDetailCriteriaSearchFactory : IDomainObjectFactory<InvoiceCalConfigDetailCriteria> {
        /// <summary>
        /// Construct method
        /// </summary>
        public InvoiceCalConfigDetailCriteria Construct(IDataReader reader) {
            var domainObject = new InvoiceCalConfigDetailCriteria();

            // Domain properties
            int rCountOrdinal = reader.GetOrdinal("RCount");
            // RCount is read from each row in the same way as the other columns and is stored on
            // the entity itself.
            if (!reader.IsDBNull(rCountOrdinal)) {
                domainObject.RCount = reader.GetInt32(rCountOrdinal);
            }
            // A missing column name makes GetOrdinal throw, so dropping a column from the
            // procedure's output breaks every search call.
            int invoiceCalConfigDetailCriteriaIDOrdinal = reader.GetOrdinal("InvoiceCalConfigDetailCriteriaID");
            if (!reader.IsDBNull(invoiceCalConfigDetailCriteriaIDOrdinal)) {
                domainObject.InvoiceCalConfigDetailCriteriaID = reader.GetInt32(invoiceCalConfigDetailCriteriaIDOrdinal);
            }
            int invoiceCalConfigDetailIDOrdinal = reader.GetOrdinal("InvoiceCalConfigDetailID");
            if (!reader.IsDBNull(invoiceCalConfigDetailIDOrdinal)) {
                domainObject.InvoiceCalConfigDetailID = reader.GetInt32(invoiceCalConfigDetailIDOrdinal);
            }
            int tableNameOrdinal = reader.GetOrdinal("TableName");
            if (!reader.IsDBNull(tableNameOrdinal)) {
                domainObject.TableName = reader.GetString(tableNameOrdinal);
            }
            int fieldNameOrdinal = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(fieldNameOrdinal)) {
                domainObject.FieldName = reader.GetString(fieldNameOrdinal);
            }
            int whereClauseOrdinal = reader.GetOrdinal("WhereClause");
            if (!reader.IsDBNull(whereClauseOrdinal)) {
                // WhereClause is copied as plain text; nothing here parses or runs it.
                domainObject.WhereClause = reader.GetString(whereClauseOrdinal);
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal)) {
                domainObject.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            int updateFieldOrdinal = reader.GetOrdinal("UpdateField");
            if (!reader.IsDBNull(updateFieldOrdinal)) {
                domainObject.UpdateField = reader.GetString(updateFieldOrdinal);
            }
            int updateValueOrdinal = reader.GetOrdinal("UpdateValue");
            if (!reader.IsDBNull(updateValueOrdinal)) {
                domainObject.UpdateValue = reader.GetString(updateValueOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal)) {
                domainObject.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            // A null CreatedOn leaves the property unassigned rather than filling in a placeholder
            // date.
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                domainObject.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            // Each call returns a fresh object, so no state is shared between rows.
            return domainObject;
        }
    }
}
