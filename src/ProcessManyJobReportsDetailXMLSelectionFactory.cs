/*
 * Puts one XML document string into a command for the ProcessManyJobReportsDetailXML stored
 * procedure, whose rows the repository turns into JobReportsDetail objects.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyJobReportsDetailXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{

		public ProcessManyJobReportsDetailXMLSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyJobReportsDetailXML");

			// The XML is passed whole as a single DbType.String parameter named XML, with no
			// checking or escaping here.
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

			return dbCommand;
		}


		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Unlike the other mappers, an unknown name here throws an ArgumentException whose
			// message is just that name.
			if (dbParameter == "XML")
				return "XML";

			throw new ArgumentException(dbParameter);
		}
	}
}
