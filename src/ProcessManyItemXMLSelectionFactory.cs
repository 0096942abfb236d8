using Microsoft.Practices.EnterpriseLibrary.Data;

using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	    /// <summary>
	    /// The selection key is the raw XML text for many items, passed to the procedure unchanged
	    /// in one parameter.
	    /// </summary>
	    internal sealed class ProcessManyItemXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
        {
        	/// <Summary>
        	/// This method constructs the DbCommand object with sproc ProcessManyItemXML
        	/// </Summary>
        	/// <param name="db">An instance of Database class</param>	
        	/// <param name="itemXML">An instance of XML</param>	
        	/// <returns>Select DbCommand</returns>        
			public DbCommand ConstructSelectCommand(Database db, string itemXML)
			{
				DbCommand cmd = db.GetStoredProcCommand("ProcessManyItemXML");
				// The XML is sent as a string parameter, so parsing and any validation of its
				// shape happen inside the procedure.
				db.AddInParameter(cmd, "XML", DbType.String, itemXML);
				return cmd;
			}
			
			/// <Summary>
			///  IDbToBusinessEntityNameMapper interface implementation
			///  maps column names of db with the properties of ProcessManyItemXML object
			///  and returns the corresponding Property name
			/// </Summary>
			/// <param name="dbParameter">db parameter</param>
			/// <returns>A string contains the corresponding Property name
			///  for the input parameter</returns>
			public string MapDbParameterToBusinessEntityProperty(string dbParameter)
			{
				// Only the exact name XML is mapped; anything else throws with the name as the
				// exception message rather than as the parameter name.
				if (dbParameter == "XML")
					return "XML";
				else
					throw new ArgumentException(dbParameter);
					
			}

}
}
