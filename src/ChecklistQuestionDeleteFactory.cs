/*
 * Builds the DeleteChecklistQuestion stored-procedure command for a single integer key. It also
 * maps that one parameter name back to the entity property, so errors raised by the procedure can
 * be reported against the property.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ChecklistQuestionDeleteFactory: IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members
        /// <summary>
        /// Only the integer key is sent, and nothing here checks that a row with that key exists.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int ChecklistQuestionID) 
        {
            DbCommand command = db.GetStoredProcCommand("DeleteChecklistQuestion");

            db.AddInParameter(command, "ChecklistQuestionID", DbType.Int32, ChecklistQuestionID);

            return command;
        }

        #endregion
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The parameter and the property share the name ChecklistQuestionID, so this is an
                // identity mapping for that single exact name; anything else throws
                // ArgumentException.
                case "ChecklistQuestionID":
                    return "ChecklistQuestionID";
                default:
                {
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
            }
        }
    }
}
