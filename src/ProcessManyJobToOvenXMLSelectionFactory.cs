/*
 * Builds the ProcessManyJobToOvenXML stored-procedure command, passing the caller's XML text as a
 * single String parameter named XML.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyJobToOvenXMLSelectionFactory : ISelectionFactory<string>,
		IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand selectCommand = db.GetStoredProcCommand("ProcessManyJobToOvenXML");
			
				db.AddInParameter(selectCommand, "XML", DbType.String, itemXML);
			
			return selectCommand;
		}

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Only "XML" maps, to itself. Any other name throws an ArgumentException whose message is
		/// the name itself, without the resource text used in the other mappers.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML": return "XML";
				default: throw new ArgumentException(dbParameter);
			}
		}

		#endregion

		#endregion
	}
}
