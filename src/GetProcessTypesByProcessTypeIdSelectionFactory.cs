/*
 * Prepares the GetProcessTypesByProcessTypeId procedure call with the requested id as its only
 * input parameter, named processTypeId. The mapper accepts only that exact name, compared
 * case-sensitively. Any other name throws an ArgumentException whose message is the name, and that
 * exception leaves the repository's error handler in place of a validation exception.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class GetProcessTypesByProcessTypeIdSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {        
        public DbCommand ConstructSelectCommand(Database db, int processTypeId)
        {            
            DbCommand selectCommand = db.GetStoredProcCommand("GetProcessTypesByProcessTypeId");
            db.AddInParameter(selectCommand, "processTypeId", DbType.Int32, processTypeId);
            return selectCommand;
        }

	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)        
        {            
		    switch (dbParameter)            
            {                
			    case "processTypeId":                    
				    return "processTypeId";                
                default:                    
				    throw new ArgumentException(dbParameter);            
		    }	    
	    }    
    }
}
