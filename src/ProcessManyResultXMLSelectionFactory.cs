/*
 * Wraps an XML string, passed through unchanged, as the single String parameter "XML" of stored
 * procedure ProcessManyResultXML, and maps that parameter name to itself.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyResultXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand returnProcessManyResultXMLSelect = db.GetStoredProcCommand("ProcessManyResultXML");
			db.AddInParameter(returnProcessManyResultXMLSelect, "XML", System.Data.DbType.String,
				itemXML);
			return returnProcessManyResultXMLSelect;
		}

		#region IParameterMapper Members

		/// <summary>
		/// Maps the db parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML":
					return "XML";
				default:
					// Unlike the SampleBlend mappers, this exception is built from dbParameter
					// alone, so that name becomes the exception's message rather than its
					// parameter name.
					throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
}
