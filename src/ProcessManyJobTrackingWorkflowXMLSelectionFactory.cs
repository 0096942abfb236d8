using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates the command to process many JobTrackingWorkflows from XML in the database.
	/// </summary>
	internal sealed class ProcessManyJobTrackingWorkflowXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{

		public ProcessManyJobTrackingWorkflowXMLSelectionFactory()

		{

		}

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyJobTrackingWorkflowXML");
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
			return dbCommand;
		}

		/// <summary>
		/// Helper to map the name of a database parameter to the name of a business entity property.
		/// </summary>
		/// <param name="dbParameter">The name of a database parameter to map to a business entity property.</param>
		/// <returns>The business entity property name corresponding to the <paramref name="dbParameter"/>.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)

		{
			switch (dbParameter)
			{
				case "XML": return "XML";
				default: throw new ArgumentException(dbParameter);
			}

		}

	}
}
