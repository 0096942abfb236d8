using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs a select command for the Domain Object GetChecklistTemplateByChecklistTemplateIDSelectionFactory
	/// </summary>
	internal sealed class GetChecklistTemplateByChecklistTemplateIDSelectionFactory : ISelectionFactory<int>, 
								IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// This function constructs a select command for the identity ChecklistTemplateID
		/// </summary>
		/// <param name="db">db is the database object against which the select command will be executed</param>
		/// <param name="ChecklistTemplateID">ChecklistTemplateID is the primary key which will be passed in the select command</param>
		/// <returns>Returns the DbCommand that will be used to execute the query against the database</returns>
		public DbCommand ConstructSelectCommand(Database db, int ChecklistTemplateID)
		{
			DbCommand dbCommand;
			dbCommand = db.GetStoredProcCommand("GetChecklistTemplateByChecklistTemplateID");
			// The parameter name is capitalised here, unlike the update command, and the mapper
			// below matches this exact spelling.
			db.AddInParameter(dbCommand, "ChecklistTemplateID", DbType.Int32, ChecklistTemplateID);
			return dbCommand;
		}

        /// <summary>
        /// Maps the only parameter this command binds; any other reported name raises
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ChecklistTemplateID":
                    return "ChecklistTemplateID";
                default:
                    throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture,DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
