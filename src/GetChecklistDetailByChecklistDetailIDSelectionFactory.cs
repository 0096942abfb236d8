/*
 * Builds the GetChecklistDetailByChecklistDetailID stored-procedure command for one integer key.
 * It maps that single parameter name back to the entity property when a procedure error names it.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetChecklistDetailByChecklistDetailIDSelectionFactory: ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetChecklistDetailByChecklistDetailIDSelectionFactory() { }

        #region ISelectionFactory Members

        /// <summary>
        /// The key is sent as the one Int32 input parameter. Its name is capitalized, unlike the
        /// camel-case names of the update and search factories, and the mapper below matches this
        /// exact spelling.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int ChecklistDetailID)
        {
            DbCommand command = db.GetStoredProcCommand("GetChecklistDetailByChecklistDetailID");

            db.AddInParameter(command, "ChecklistDetailID", DbType.Int32, ChecklistDetailID);

            return command;
        }

        #endregion
        /// <summary>
        /// Only the exact name ChecklistDetailID maps; any other name, including a different letter
        /// case, throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ChecklistDetailID":
                    return "ChecklistDetailID";
                default:
                {
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
            }
        }
    }
}
