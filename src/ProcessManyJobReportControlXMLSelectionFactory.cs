using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that provides the mapping and database argument generation methods for the "ProcessManyJobReportControlXML" Select Factory.
	/// </summary>
	internal sealed class ProcessManyJobReportControlXMLSelectionFactory: ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		public ProcessManyJobReportControlXMLSelectionFactory() { }

		/// <summary>
		/// The whole batch goes in as one string parameter. A null itemXML is passed through as is.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
            //Create Command
			DbCommand command = db.GetStoredProcCommand("ProcessManyJobReportControlXML");
            //Add Parameters
			db.AddInParameter(command, "XML", DbType.String, itemXML);
			return command;
		}

		/// <summary>
		/// Unlike the sibling factories, an unknown name throws with the parameter name as the
		/// message and no parameter name set.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            if (dbParameter == "XML")
            {
				return "XML";
			}
			throw new ArgumentException(dbParameter);
		}
	}
}
