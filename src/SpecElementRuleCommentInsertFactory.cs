using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///  This class implements the Insert functionality for The SpecElementRuleComment Entity class. 
	/// </summary>	
	internal sealed class SpecElementRuleCommentInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BusinessEntities.SpecElementRuleComment>
	{

		#region Insert methods
		/// <summary>
		/// Constructs the DbCommand objects for the insert procedure and the parameters required to INSERT a SpecElementRuleComment
		/// </summary>
		/// <param name="db">Database Instance. A Database oject built using the EntZibg Database Manager</param>
		/// <param name="specElementRuleComment">Business Entity to be saved (Inserted as new to the DB in this case)</param>
		/// <returns>A DbCommand for the Insert SP and params</returns>
		public DbCommand ConstructInsertCommand(Database db, BusinessEntities.SpecElementRuleComment specElementRuleComment)
		{
			// The id is not sent as an input; it comes back through the output parameter added
			// last.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertSpecElementRuleComment");
			// The four key ids are passed without a null check, unlike the optional fields below.
			db.AddInParameter(dbCommand, "specSubGroupRuleID", System.Data.DbType.Int32, specElementRuleComment.SpecSubGroupRuleID);
			db.AddInParameter(dbCommand, "specGroupRuleID", System.Data.DbType.Int32, specElementRuleComment.SpecGroupRuleID);
			db.AddInParameter(dbCommand, "specID", System.Data.DbType.Int32, specElementRuleComment.SpecID);
			db.AddInParameter(dbCommand, "specElementRuleID", System.Data.DbType.Int32, specElementRuleComment.SpecElementRuleID);
			// A null optional field adds the parameter with no value and keeps the parameter list
			// complete for the procedure; the null branch and the value branch for each field must
			// keep the same name and type.
			if (specElementRuleComment.DisplayOrder == null)
				db.AddInParameter(dbCommand, "displayOrder", System.Data.DbType.Int16);
			else db.AddInParameter(dbCommand, "displayOrder", System.Data.DbType.Int16, specElementRuleComment.DisplayOrder);
			if (specElementRuleComment.Condition == null)
				db.AddInParameter(dbCommand, "condition", System.Data.DbType.String);
			else db.AddInParameter(dbCommand, "condition", System.Data.DbType.String, specElementRuleComment.Condition);
			if (specElementRuleComment.Comment == null)
				db.AddInParameter(dbCommand, "comment", System.Data.DbType.String);
			else db.AddInParameter(dbCommand, "comment", System.Data.DbType.String, specElementRuleComment.Comment);
			if (specElementRuleComment.ConditionColour == null)
				db.AddInParameter(dbCommand, "conditionColour", System.Data.DbType.String);
			else db.AddInParameter(dbCommand, "conditionColour", System.Data.DbType.String, specElementRuleComment.ConditionColour);
			if (specElementRuleComment.Flags == null)
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
			else db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, specElementRuleComment.Flags);
			if (specElementRuleComment.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
			else db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, specElementRuleComment.CreatedBy);
			// Audit dates and users are sent as set on the entity; nothing in this method fills
			// them in.
			if (specElementRuleComment.CreatedOn == null)
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
			else db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, specElementRuleComment.CreatedOn);
			if (specElementRuleComment.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
			else db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, specElementRuleComment.LastUpdatedBy);
			if (specElementRuleComment.LastUpdatedOn == null)
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			else db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, specElementRuleComment.LastUpdatedOn);
			// The size of 4 bytes matches Int32; this output parameter carries the new id back to
			// SetNewID.
			db.AddOutParameter(dbCommand, "specElementRuleCommentID", System.Data.DbType.Int32, 4);
			return dbCommand;
		}

		/// <summary>
		/// This method gets the new ID from the DB and sets the ID in the Business Entity.
		/// </summary>
		/// <param name="db">Database Instance. A Database oject built using the EntZibg Database Manager</param>
		/// <param name="command">The DbCommand</param>
		/// <param name="specElementRuleComment">Business Entity to be saved</param>
		public void SetNewID(Database db, DbCommand command, BusinessEntities.SpecElementRuleComment specElementRuleComment)
		{
			// The lookup name is capitalised while the output parameter is added as camelCase, so
			// the match relies on the provider ignoring case; the cast throws if the procedure
			// left the value NULL.
			int newId = (int)db.GetParameterValue(command, "SpecElementRuleCommentID");
			// The new id is written back only after execution, so the entity has no id until this
			// method runs.
			specElementRuleComment.SpecElementRuleCommentID = newId;
		}

		/// <summary>
		/// Maps the DbParameter Name to the Business Entity property
		/// </summary>
		/// <param name="dbParameter">The name of the DbParameter</param>
		/// <returns>The Name of the Business Entity property</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Every parameter name added in ConstructInsertCommand, including the output id, needs
			// a case here with matching spelling and case.
			switch (dbParameter)
			{
				case "specElementRuleCommentID":
					return "SpecElementRuleCommentID";
				case "specSubGroupRuleID":
					return "SpecSubGroupRuleID";
				case "specGroupRuleID":
					return "SpecGroupRuleID";
				case "specID":
					return "SpecID";
				case "specElementRuleID":
					return "SpecElementRuleID";
				case "displayOrder":
					return "DisplayOrder";
				case "condition":
					return "Condition";
				case "comment":
					return "Comment";
				case "conditionColour":
					return "ConditionColour";
				case "flags":
					return "Flags";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
			}
			// Names outside the fourteen insert parameters throw ArgumentException with the name
			// given as the parameter name.
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion  // Insert methods
	} // End of Factory class
} //End of namespace
