/*
 * Builds the stored-procedure command that writes a ChecklistTemplate's nine values back to the
 * database, and translates the procedure's lowercase parameter names into the entity's property
 * names. ConstructUpdateCommand produces the command a repository runs. A repository's SQL error
 * handler calls MapDbParameterToBusinessEntityProperty when the procedure reports a validation
 * error against one of those parameters. Both methods share one list of names, so adding or
 * renaming a parameter means changing both.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs an update command for the Domain Object ChecklistTemplateUpdateFactory
	/// </summary>
	internal class ChecklistTemplateUpdateFactory : IDbToBusinessEntityNameMapper,
				   IUpdateFactory<ChecklistTemplate>
	{
		/// <summary>
		/// This function constructs an update command for the domain object ChecklistTemplate
		/// </summary>
		/// <param name="db">db is the database against which this command will run</param>
		/// <param name="checklistTemplate">checklistTemplate is the domain object against which this command will run</param>
		/// <returns>returns the constructed DbCommand</returns>
		public DbCommand ConstructUpdateCommand(Database db, ChecklistTemplate checklistTemplate)
		{
			DbCommand dbCommand;
			// The parameter names added below must match the UpdateChecklistTemplate procedure's
			// parameters, and the mapper matches the same names again.
			dbCommand = db.GetStoredProcCommand("UpdateChecklistTemplate");

			db.AddInParameter(dbCommand, "checklistTemplateID", DbType.Int32, checklistTemplate.ChecklistTemplateID);
			// When the value is null, the overload without a value argument still declares the
			// parameter, so the procedure receives every one of its parameters; each nullable
			// field below follows this pattern.
			if (checklistTemplate.Name == null)
				db.AddInParameter(dbCommand, "name", DbType.String);
			else
				db.AddInParameter(dbCommand, "name", DbType.String, checklistTemplate.Name);

			db.AddInParameter(dbCommand, "active", DbType.Boolean, checklistTemplate.Active);

			if (checklistTemplate.Flags == null)
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int32, checklistTemplate.Flags);

			if (checklistTemplate.CreatedOn == null)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, checklistTemplate.CreatedOn);

			if (checklistTemplate.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", DbType.String, checklistTemplate.CreatedBy);

			if (checklistTemplate.LastUpdatedOn == null)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, checklistTemplate.LastUpdatedOn);

			if (checklistTemplate.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, checklistTemplate.LastUpdatedBy);

			// DivisionID goes in as Int16, the same width the reader factories use when they read
			// it back with GetInt16.
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, checklistTemplate.DivisionID);
			return dbCommand;
		}

     
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case returns the property for one parameter added above; for example, a
            // validation error reported against "createdBy" reaches callers as CreatedBy.
            switch (dbParameter)
            {
                case "checklistTemplateID":
                    return "ChecklistTemplateID";
                case "name":
                    return "Name";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "divisionID":
                    return "DivisionID";
                default:
                    // An unknown name raises ArgumentException with that name as its parameter
                    // name, so the repository's error translation ends with this exception instead
                    // of a validation error.
                    throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture,DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
