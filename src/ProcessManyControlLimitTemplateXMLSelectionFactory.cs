/*
 * Wraps an XML string as the single "XML" parameter of the ProcessManyControlLimitTemplateXML
 * stored procedure.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyControlLimitTemplateXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		public ProcessManyControlLimitTemplateXMLSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, string itemXML)
		{
			DbCommand command = db.GetStoredProcCommand("ProcessManyControlLimitTemplateXML");
			db.AddInParameter(command, "XML", DbType.String, itemXML);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "XML")
				return "XML";
			// Unlike the other mappers, an unknown name becomes the exception's message rather
			// than its parameter name. "XML" maps to itself.
			throw new ArgumentException(dbParameter);
		}
	}
}
