/*
 * Wraps an XML string in a command for the ProcessManyStorageSecondaryItemXML procedure; the
 * repository turns the resulting rows into entities.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
   	internal sealed class ProcessManyStorageSecondaryItemXMLSelectionFactory : ISelectionFactory<String>
	{
		public ProcessManyStorageSecondaryItemXMLSelectionFactory()
        { }

		// Warning disabled as database manager is disposed after usage.
		#pragma warning disable CA2000
	    public DbCommand ConstructSelectCommand(Database db, String itemXML)
		{
			DbCommand command = db.GetStoredProcCommand("ProcessManyStorageSecondaryItemXML");
			// The whole document goes as one String parameter named XML. It is not parsed or
			// checked here.
			db.AddInParameter(command,"XML", System.Data.DbType.String, itemXML);
			return command;
		}
		#pragma warning restore CA2000

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Unlike the other factories, this one passes an unknown name as the exception's
			// message rather than as its parameter name.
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
