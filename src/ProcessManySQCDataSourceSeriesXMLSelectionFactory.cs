/*
 * Wraps a caller-supplied XML string as the single parameter of the bulk processing stored
 * procedure, and names that parameter for error mapping.
 */
using System.Data.Common;
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess 
{ 
	internal sealed class ProcessManySQCDataSourceSeriesXMLSelectionFactory: ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectFactory<string>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand cmd = db.GetStoredProcCommand("ProcessManySQCDataSourceSeriesXML");
			// The XML travels as a plain string parameter; nothing here parses or checks it.
			db.AddInParameter(cmd, "XML", DbType.String, itemXML);
			
			return cmd;
		}
		#endregion
		#region IDbToBusinessEntityNameMapper
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only "XML" is known, and it maps to itself.
			if (dbParameter == "XML")
			{
				return "XML";
			}
			
			throw new ArgumentException(dbParameter);
		}
		#endregion
	}
	
}
