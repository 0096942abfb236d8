/*
 * Creates the single-row lookup command, passing the requested detail ID as the Int32 input
 * parameter qCTemplateDetailID, and maps that one parameter name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetQCTemplateDetailByQCTemplateDetailIDSelectionFactory : ISelectionFactory
		<int>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructSelectCommand (Database db, int 
			qCTemplateDetailID)
		{

			var command = db.GetStoredProcCommand("GetQCTemplateDetailByQCTemplateDetailID");

			db.AddInParameter(command, "qCTemplateDetailID", DbType.Int32, qCTemplateDetailID);

			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The only known name is returned exactly as received, with its lowercase first
			// letter; any other name throws ArgumentException.
			if (dbParameter == "qCTemplateDetailID")
				return "qCTemplateDetailID";
	
			throw new ArgumentException(string.Format
				(CultureInfo.CurrentCulture, 
				GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
