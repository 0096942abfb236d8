/*
 * Builds the ProcessManyAccreditationReportingRuleXML command, passing the caller's whole XML
 * document as one string parameter named XML.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyAccreditationReportingRuleXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		public ProcessManyAccreditationReportingRuleXMLSelectionFactory()
		{
		}

		#region ISelectionFactory<string> Members

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand cmd;

			cmd = db.GetStoredProcCommand("ProcessManyAccreditationReportingRuleXML");
			db.AddInParameter(cmd, "XML", DbType.String, itemXML);

			return cmd;

		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Only XML is recognised. Any other name throws ArgumentException whose message is just
		/// the name, not the shared resource text that the other mappers format.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML":
					return "XML";
				default:
					throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}

}
