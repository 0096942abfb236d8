namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// One result of ILSqlRepository: the affected row count of a non-query, or the column values
    /// of one row.
    /// </summary>
    public class ILSql
    {
        /// <summary>
        /// Holds the affected row count of a non-query.
        /// </summary>
        public ILSql(int returnValue)
        {
            ReturnValue = returnValue;
        }

        /// <summary>
        /// Holds the column values of one row; a NULL column is null.
        /// </summary>
        public ILSql(object[] searchItem)
        {
            SearchItem = searchItem;
        }

        /// <summary>
        /// The affected row count (non-query only).
        /// </summary>
        public int ReturnValue { get; private set; }

        /// <summary>
        /// The column values of the row (query only).
        /// </summary>
        public object[] SearchItem { get; private set; }
    }
}
