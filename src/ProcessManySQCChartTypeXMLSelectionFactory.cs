/*
 * Wraps the ProcessManySQCChartTypeXML stored procedure, passing the whole XML text as one string
 * parameter named XML.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Supplies a method that constructs a select statement for a generic SQCChartType.
	/// </summary>
	sealed class ProcessManySQCChartTypeXMLSelectionFactory : ISelectionFactory<String> , IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructSelectCommand(Database db , String itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand( "ProcessManySQCChartTypeXML" );
			db.AddInParameter( dbCommand , "XML" , DbType.String , itemXML );
			return dbCommand;
		}

		/// <summary>
		/// XML is the only parameter the command has, so it maps to itself; any other name throws
		/// ArgumentException with that name as the message.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "XML")
				return "XML";

            throw new ArgumentException(dbParameter);
		}
	}
}
