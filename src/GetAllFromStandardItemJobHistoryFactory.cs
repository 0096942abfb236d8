/*
 * Turns the current row of a data reader into one StandardItemJobHistory by looking up five
 * columns by name and copying each value that is not database null. A null column is skipped, so
 * that property keeps whatever the new object starts with. For example, a row with JobId 42 and a
 * null Unit gives an item with JobId 42 and Unit left as constructed.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromStandardItemJobHistoryFactory : IDomainObjectFactory<StandardItemJobHistory>
    {
        public StandardItemJobHistory Construct(IDataReader reader)
        {
            var item = new StandardItemJobHistory();
            var ordinal = reader.GetOrdinal("JobId");
            if (!reader.IsDBNull(ordinal))
            {
                // JobId is read with GetInt64 while the other integer columns use GetInt32, so
                // each column's stored type has to match its getter.
                item.JobId = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("StandardItemId");
            if (!reader.IsDBNull(ordinal))
            {
                item.StandardItemId = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("StandardItemJobHistoryId");
            if (!reader.IsDBNull(ordinal))
            {
                item.StandardItemJobHistoryId = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("StandardValue");
            if (!reader.IsDBNull(ordinal))
            {
                item.StandardValue = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Unit");
            if (!reader.IsDBNull(ordinal))
            {
                item.Unit = reader.GetInt32(ordinal);
            }
            return item;
        }
    }
}
