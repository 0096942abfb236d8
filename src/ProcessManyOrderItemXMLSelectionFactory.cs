namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	/// <summary>
	/// Builds the command that processes many order items passed as XML.
	/// </summary>
	internal sealed class ProcessManyOrderItemXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<string> Members

		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <returns>Database command.</returns>
		/// <param name="db">Database instance.</param>
		/// <param name="itemXML">Order items as XML.</param>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			// The whole batch of order items travels as a single string parameter, so the stored
			// procedure parses the XML.
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyOrderItemXML");

			// The name "XML" must stay in step with the case in
			// MapDbParameterToBusinessEntityProperty below.
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

			return dbCommand;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the database parameter to business entity property. 
		/// </summary>
		/// <returns>Business entity property as a string.</returns>
		/// <param name="dbParameter">Database parameter.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only "XML" is a known parameter name. Any other name throws ArgumentException, and
			// the comparison is case-sensitive.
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
