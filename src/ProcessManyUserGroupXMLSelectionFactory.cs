/*
 * Wraps a single XML string as the XML input of the ProcessManyUserGroupXML procedure. It maps
 * that one parameter name so database errors can be reported.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;

	using Microsoft.Practices.EnterpriseLibrary.Data;

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Blocker Code Smell", "S2437", Justification = "Integration with legacy SPs")]
	internal sealed class ProcessManyUserGroupXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Info Code Smell", "S2360", Justification = "Needed by LLBLGen")]
		public ProcessManyUserGroupXMLSelectionFactory()
		{}

		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyUserGroupXML");

			// The XML text is passed unparsed as a string parameter, and nothing here checks that
			// it is well formed.
			db.AddInParameter(dbCommand, "XML",  System.Data.DbType.String, itemXML);
			return dbCommand;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if ("XML".Equals(dbParameter))
			{
				return "XML";
			}
			// In this branch the unknown name itself becomes the exception message, rather than
			// being passed as the parameter name.
			throw new ArgumentException(dbParameter);
		}
		#endregion
	}
}
