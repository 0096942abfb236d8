/*
 * Wraps an XML string into the single XML parameter of the ProcessManyCategoryXML stored
 * procedure.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyCategoryXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, String itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyCategoryXML");

			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "XML")
			{
				return "XML";
			}

			// Unlike the other mappers, this one uses the name itself as the exception message
			// rather than a formatted resource text.
			throw new ArgumentException(dbParameter);
		}
	}
}
