using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the creation of the command used to delete the currently loaded
    /// <see cref="ChecklistTemplateToQuestion"/> in the database.
    /// </summary>
    internal sealed class ChecklistTemplateToQuestionDeleteFactory : 
        IDeleteFactory<int>,
        IDbToBusinessEntityNameMapper
	{
        #region IDeleteFactory Members
 
        /// <summary>
        /// Creates the delete command to remove the given transient from the 
        /// database.
        /// </summary>
        /// <param name="db">The database where the transient exists.</param>
        /// <param name="ChecklistTemplateToQuestionID">The transient to be deleted from the database.</param>
        /// <returns>The constructed delete command.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int ChecklistTemplateToQuestionID)
        {
            // Deletes by key only. The repository passes the ID straight through.
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteChecklistTemplateToQuestion");
            db.AddInParameter(deleteCommand, "ChecklistTemplateToQuestionID", DbType.Int32, ChecklistTemplateToQuestionID);
            return (deleteCommand);
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// This class overrides the default implementation and returns the name of the type
        /// of filter for the incoming name of a database parameter.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The type of filter that is filtering on the named database
        /// parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the key parameter exists on this command, so any other name is rejected.
            if (dbParameter == "ChecklistTemplateToQuestionID")
            {
                return "ChecklistTemplateToQuestionID";
            }

            throw new System.ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture, 
                    GenericResources.InvalidParameterName), 
                dbParameter);
		}

        #endregion
    }
}
