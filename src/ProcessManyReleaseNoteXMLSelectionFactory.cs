/*
 * Wraps a caller-supplied XML string in the single XML parameter of the ProcessManyReleaseNoteXML
 * procedure, and maps that one name for error handling.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyReleaseNoteXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand;
			dbCommand = db.GetStoredProcCommand("ProcessManyReleaseNoteXML");
			// The XML is sent as DbType.String and is not parsed or checked here.
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
			return dbCommand;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML":
					return "XML";
				default:
					// Unlike the other mappers, an unknown name raises an ArgumentException whose
					// message is the name itself, with no resource text.
					throw new ArgumentException(dbParameter);
			}
		}

	}
}
