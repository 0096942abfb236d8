/*
 * Turns one row of the single-record lookup into a StandardItemJobHistory, reading the same five
 * columns with the same getters as GetAllFromStandardItemJobHistoryFactory. A database-null value
 * is skipped, so that property keeps the object's starting value. A missing column makes
 * GetOrdinal fail, and then no item is returned.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardItemJobHistoryByStandardItemJobHistoryIdFactory : IDomainObjectFactory<StandardItemJobHistory>
    {
        public StandardItemJobHistory Construct(IDataReader reader)
        {
            var item = new StandardItemJobHistory();
            var ordinal = reader.GetOrdinal("JobId");
            if (!reader.IsDBNull(ordinal))
            {
                // JobId needs a 64-bit column, while the other three integer columns are read as
                // 32-bit.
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
