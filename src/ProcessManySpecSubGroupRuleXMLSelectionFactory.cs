using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
		/// <summary>
	/// This class implements the ISelectionFactory interface which is responsible for
	/// constructing the DbCommand with the SelectCommandTemplate of the stored proc defined
	/// in the stored command file
	/// </summary>
	internal sealed class ProcessManySpecSubGroupRuleXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{

		#region IStoredProcCommandFactory Members

		/// <summary>
		/// Build the Select Stored Proc Command for  entity
		/// </summary>
		/// <param name="db">The database instance</param>
		/// <param name="itemXML">The itemXML</param>
		/// <returns>A DbCommand</returns>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			// The whole batch goes in as one XML string parameter. The procedure's result set is
			// then mapped row by row by ProcessManySpecSubGroupRuleXMLFactory.
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManySpecSubGroupRuleXML");
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
			return dbCommand;
		}

		#endregion


		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps procedure parameter names back to entity property names for validation errors. Only
		/// "XML" is known here; any other name throws ArgumentException carrying just that name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML": return "XML";
				default: throw new ArgumentException(dbParameter);
			}
		}
		#endregion


	}

}
