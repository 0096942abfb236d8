using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the construction of the command used to read a <see name="ChecklistQuestion"/> from
    /// the database.
    /// </summary>
    internal sealed class GetChecklistQuestionByChecklistQuestionIDSelectionFactory : 
        ISelectionFactory<int>,
        IDbToBusinessEntityNameMapper
    {        
		#region ISelectionFactory<int> Members

        /// <summary>
        /// Builds a command with one parameter, the ID of the question to fetch.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int ChecklistQuestionID)
        {
            DbCommand selectionCommand = db.GetStoredProcCommand("GetChecklistQuestionByChecklistQuestionID");
            // The parameter name keeps the capital C. The mapper below compares against this exact
            // spelling.
            db.AddInParameter(selectionCommand, "ChecklistQuestionID", DbType.Int32, ChecklistQuestionID);
            return (selectionCommand);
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
            // This is the only parameter this command sends, so it is the only name that can map.
            if (dbParameter == "ChecklistQuestionID")
            {
                return "ChecklistQuestionID";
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
