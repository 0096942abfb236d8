/*
 * Builds the ProcessManySuiteInclusionExclusionXML command, which carries the caller's XML text as
 * its single String parameter, and maps that one parameter name for error reporting.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Usings

	#endregion

    internal sealed class ProcessManySuiteInclusionExclusionXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
	{
		private const String XMLParameterName = "XML";

		public DbCommand ConstructSelectCommand(Database db, String itemXML)
		{
			DbCommand cmd = db.GetStoredProcCommand("ProcessManySuiteInclusionExclusionXML");
			db.AddInParameter(cmd, "XML", System.Data.DbType.String, itemXML);

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case XMLParameterName:
					return "XML";
				default:
					// Unlike the other factories, this one uses the unknown name itself as the
					// exception message instead of formatted resource text.
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
