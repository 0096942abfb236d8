/*
 * Builds the ProcessManyControlLimitXML command, which sends the caller's XML text as a single
 * string parameter named XML. The mapper recognises only that name, and any other name throws
 * ArgumentException whose message is the unmatched name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyControlLimitXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper  
	{
		public ProcessManyControlLimitXMLSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			var command = db.GetStoredProcCommand("ProcessManyControlLimitXML");
			db.AddInParameter(command, "XML", DbType.String, itemXML);

			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if ("XML" == dbParameter)
			{
				return "XML";
			}
			else
			{ 
				throw new ArgumentException(dbParameter);
			}
		}
	}
}
