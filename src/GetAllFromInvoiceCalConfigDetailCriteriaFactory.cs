/*
 * Turns the row the reader is positioned on into one new InvoiceCalConfigDetailCriteria by reading
 * ten named columns. Construct never calls Read, so the caller moves the reader to each row and
 * calls it once per row. Each column is found by name and checked for DBNull before it is read, so
 * a null column leaves that property as the new object started with it.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromInvoiceCalConfigDetailCriteriaFactory : IDomainObjectFactory<InvoiceCalConfigDetailCriteria>
    {
        /// <summary>
        /// Construct method
        /// </summary>
        public InvoiceCalConfigDetailCriteria Construct(IDataReader reader)
        {
            // Each lookup below uses GetOrdinal by column name, which throws when the result set
            // has no such column, so the procedure must return all ten columns even when their
            // values are null.
            var domainObject = new InvoiceCalConfigDetailCriteria();

            // Domain properties
            int invoiceCalConfigDetailCriteriaIDOrdinal = reader.GetOrdinal("InvoiceCalConfigDetailCriteriaID");
            if (!reader.IsDBNull(invoiceCalConfigDetailCriteriaIDOrdinal))
            {
                // GetInt32 performs no conversion, so a column that is not an int, such as a
                // bigint, throws InvalidCastException.
                domainObject.InvoiceCalConfigDetailCriteriaID = reader.GetInt32(invoiceCalConfigDetailCriteriaIDOrdinal);
            }
            int invoiceCalConfigDetailIDOrdinal = reader.GetOrdinal("InvoiceCalConfigDetailID");
            if (!reader.IsDBNull(invoiceCalConfigDetailIDOrdinal))
            {
                domainObject.InvoiceCalConfigDetailID = reader.GetInt32(invoiceCalConfigDetailIDOrdinal);
            }
            int tableNameOrdinal = reader.GetOrdinal("TableName");
            if (!reader.IsDBNull(tableNameOrdinal))
            {
                // Only DBNull is skipped; an empty string is a value and is stored as is.
                domainObject.TableName = reader.GetString(tableNameOrdinal);
            }
            int fieldNameOrdinal = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(fieldNameOrdinal))
            {
                domainObject.FieldName = reader.GetString(fieldNameOrdinal);
            }
            int whereClauseOrdinal = reader.GetOrdinal("WhereClause");
            if (!reader.IsDBNull(whereClauseOrdinal))
            {
                domainObject.WhereClause = reader.GetString(whereClauseOrdinal);
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                domainObject.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            int updateFieldOrdinal = reader.GetOrdinal("UpdateField");
            if (!reader.IsDBNull(updateFieldOrdinal))
            {
                domainObject.UpdateField = reader.GetString(updateFieldOrdinal);
            }
            int updateValueOrdinal = reader.GetOrdinal("UpdateValue");
            if (!reader.IsDBNull(updateValueOrdinal))
            {
                domainObject.UpdateValue = reader.GetString(updateValueOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                domainObject.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                domainObject.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            // A row whose columns are all null still produces an object, with no property
            // assigned.
            return domainObject;
        }
    }
}
