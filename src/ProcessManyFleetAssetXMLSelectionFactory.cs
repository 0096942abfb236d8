/*
 * Builds the command that sends a batch of fleet assets as one XML string to the
 * ProcessManyFleetAssetXML stored procedure, and maps its single parameter name.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	sealed class ProcessManyFleetAssetXMLSelectionFactory : ISelectionFactory<string>
	{
		#region ISelectionFactory<string > Members

		public DbCommand ConstructSelectCommand(Database db, string fleetAssetsXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyFleetAssetXML");
			// The whole XML document goes as a single string parameter; its content is not checked
			// here.
			db.AddInParameter(dbCommand, "XML", DbType.String, fleetAssetsXML);

			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Maps a data parameter to a domain object instance property.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "XML")
				return "XML";
			// Unlike the other mappers, this one uses the parameter name itself as the exception
			// message rather than the shared invalid-name text.
			throw new ArgumentException(dbParameter);
		}

		#endregion
	}
}
