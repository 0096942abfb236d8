/*
 * Returns a new, empty Result on every call without touching the reader, so it accepts any row
 * shape.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ResultDeleteBySampleIDFactory : IDomainObjectFactory<Result>
    {
        #region IDomainObjectFactory<Result> Members

        public Result Construct(IDataReader reader)
        {
            return new Result();
        }

        #endregion
    }
}
