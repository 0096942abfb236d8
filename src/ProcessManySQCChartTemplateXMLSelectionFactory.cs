using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Class for creating selects for for SQCChartTemplate objects
	/// 
	/// </summary>
	internal sealed class ProcessManySQCChartTemplateXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region Implementation of ISelectionFactory

		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <param name="db">The db.</param>
		/// <param name="itemXML">The item XML.</param>
		/// <returns></returns>
		public System.Data.Common.DbCommand ConstructSelectCommand(Database db, System.String itemXML)
		{
			var command = db.GetStoredProcCommand("ProcessManySQCChartTemplateXML");
			// The whole XML document goes in one string parameter, with no size limit set here.
			db.AddInParameter(command, "XML", DbType.String, itemXML);
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the db parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException">if an invalid field name is passed to the method</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML" : return "XML";
				// Unlike the other mappers, the exception message here is the bare parameter name
				// rather than the shared resource text.
				default : throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
}
