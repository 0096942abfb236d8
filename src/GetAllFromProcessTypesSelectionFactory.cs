/*
 * Supplies the command for the parameterless GetAllFromProcessTypes procedure and ignores the
 * identity argument. The procedure takes no parameters, so the name mapper has nothing to map and
 * throws an ArgumentException, with the received name as its message, for every name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class GetAllFromProcessTypesSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {        
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {            
            return db.GetStoredProcCommand("GetAllFromProcessTypes");
        }

	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)        
        {
		    throw new ArgumentException(dbParameter);
	    }
    }
}
