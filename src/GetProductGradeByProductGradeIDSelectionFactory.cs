/*
 * Creates the GetProductGradeByProductGradeID procedure command, passing the id under the
 * parameter name ProductGradeID. The mapper recognizes only that exact name and returns it
 * unchanged as the property name, so a procedure validation error prefixed with it can be tied to
 * ProductGradeID. Any other name throws an ArgumentException whose message is the
 * InvalidParameterName resource text and whose parameter name is the name received.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class GetProductGradeByProductGradeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {        
        public DbCommand ConstructSelectCommand(Database db, int ProductGradeID)
        {            
            DbCommand selectCommand = db.GetStoredProcCommand("GetProductGradeByProductGradeID");
            db.AddInParameter(selectCommand, "ProductGradeID", DbType.Int32, ProductGradeID);
            return selectCommand;
        }

	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)        
        {            
		    switch (dbParameter)            
            {                
			    case "ProductGradeID":                    
				    return "ProductGradeID";                
                default:                    
				    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName),dbParameter);            
		    }	    
	    }    
    }
}
