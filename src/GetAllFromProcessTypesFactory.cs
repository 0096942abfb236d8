/*
 * Builds one ProcessTypes object from the current row of a reader, for the procedure that returns
 * all process types. Flag, ProcessTypeId and ProcessTypeName are each found by column name and
 * copied only when that column is not NULL.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromProcessTypesFactory : IDomainObjectFactory<ProcessTypes>
    {
        public ProcessTypes Construct(IDataReader reader)
        {
			ProcessTypes processTypes = new ProcessTypes();
            int ordFlag = reader.GetOrdinal("Flag");
			if (!reader.IsDBNull(ordFlag))
			{
			    processTypes.Flag = reader.GetInt32(ordFlag);
			}
            int ordProcessTypeId = reader.GetOrdinal("ProcessTypeId");
			if (!reader.IsDBNull(ordProcessTypeId))
			{
			    processTypes.ProcessTypeId = reader.GetInt32(ordProcessTypeId);
			}
            int ordProcessTypeName = reader.GetOrdinal("ProcessTypeName");
			if (!reader.IsDBNull(ordProcessTypeName))
			{
				processTypes.ProcessTypeName = reader.GetString(ordProcessTypeName);
			}
            return processTypes;
		}
    }
}
