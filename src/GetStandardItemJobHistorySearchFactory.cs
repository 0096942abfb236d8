/*
 * Turns one row of the paged search result into a StandardItemJobHistory. It reads the five
 * columns used by the other StandardItemJobHistory factories plus ROWCOUNT. Values are fetched by
 * column name, and a database null leaves that property at its starting value.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardItemJobHistorySearchFactory : IDomainObjectFactory<StandardItemJobHistory>
    {
        public StandardItemJobHistory Construct(IDataReader reader)
        {
            var item = new StandardItemJobHistory();
            // ROWCOUNT is read before the entity columns and copied onto every item, so each row
            // of the search result must carry it. Its value is stored as given, not counted here.
            var ordinal = reader.GetOrdinal("ROWCOUNT");
            if (!reader.IsDBNull(ordinal))
            {
                item.RowCount = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobId");
            if (!reader.IsDBNull(ordinal))
            {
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
