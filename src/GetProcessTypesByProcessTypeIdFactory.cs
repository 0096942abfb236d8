/*
 * Builds a ProcessTypes from the current reader row returned by GetProcessTypesByProcessTypeId,
 * reading Flag, ProcessTypeId and ProcessTypeName by column name. A NULL column leaves that
 * property at its initial value, and a column missing from the result makes GetOrdinal throw.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class GetProcessTypesByProcessTypeIdFactory : IDomainObjectFactory<ProcessTypes>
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
