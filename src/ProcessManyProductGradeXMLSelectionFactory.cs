/*
 * Wraps the ProcessManyProductGradeXML procedure call, passing the caller's XML text unchanged as
 * a single string parameter named XML. The text is not parsed or checked here, and a null string
 * is passed as it is. The mapper accepts only "XML", case-sensitively, and throws an
 * ArgumentException whose message is the received name for anything else.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class ProcessManyProductGradeXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {        
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {            
            DbCommand selectCommand = db.GetStoredProcCommand("ProcessManyProductGradeXML");
            db.AddInParameter(selectCommand, "XML", DbType.String, itemXML);
            return selectCommand;
        }

	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)        
        {            
		    switch (dbParameter)            
            {                
			    case "XML":                    
				    return "XML";                
                default:                    
				    throw new ArgumentException(dbParameter);            
		    }	    
	    }    
    }
}
