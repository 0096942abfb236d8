using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///  This class implements the Delete functionality for The SpecElementRuleComment Entity class. 
	/// </summary>	
	internal sealed class SpecElementRuleCommentDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs the DbCommand object containing the name of the SP and the parameters required to DELETE a SpecElementRuleComment
		/// </summary>
		/// <param name="db">Database Instance. A Database oject built using the EntZibg Database Manager</param>
		/// <param name="SpecElementRuleCommentID">Primary Key. Identifier for this Business Entity</param>
		/// <returns>A DbCommand for the Delete SP and params</returns>
		public DbCommand ConstructDeleteCommand(Database db, int SpecElementRuleCommentID)
		{
			// This deletes one comment by its id only; whether a missing id raises an error is
			// decided by the procedure.
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteSpecElementRuleComment");
			// The capitalised parameter name must match the mapper below character for character.
			db.AddInParameter(dbCommand, "SpecElementRuleCommentID", System.Data.DbType.Int32, SpecElementRuleCommentID);
			return dbCommand;
		}

		/// <summary>
		/// Maps the DbParameter Name to the Business Entity property
		/// </summary>
		/// <param name="dbParameter">The name of the DbParameter</param>
		/// <returns>The Name of the Business Entity property</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The comparison is case sensitive, so only the exact capitalised name maps.
			if (dbParameter == "SpecElementRuleCommentID")
				return "SpecElementRuleCommentID";
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
		}
	} // End of Factory class
} //End of namespace
