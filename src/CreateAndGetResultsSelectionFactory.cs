using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// DB</summary>
	internal sealed class CreateAndGetResultsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
	
		/// <summary>
		/// Constructs an Entlib 4.1 DbCommand object with parameters set from the given object
		/// </summary>
		/// <param name="db"> Entlib 4.1 Database object with which a DB command is constructed. </param>
		/// <param name="resultsXML">resultsXML of type string</param>
		/// <returns>A DbCommand object prepared for execution.</returns>
		public DbCommand ConstructSelectCommand( Database db, string resultsXML )
		{
			DbCommand command = db.GetStoredProcCommand( "CreateAndGetResults" );
			// "XML" must match the stored procedure parameter name and the case in the mapper
			// below.
			db.AddInParameter( command, "XML", DbType.String, resultsXML );
			return command;
		}
		
		/// <summary>
		/// gets business entity name for database parameter name
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch( dbParameter )
			{
				case "XML":
						return "XML";
				default:
						throw new ArgumentException( dbParameter );
			}
		}
			
	}
}
