/*
 * Builds the command that calls GetLabSectionByLabSectionID with one Int32 input, the ID to look
 * up.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLabSectionByLabSectionIDSelectionFactory : ISelectionFactory<System.Int32>
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, System.Int32 labSectionID)
        {

            DbCommand cmd = db.GetStoredProcCommand("GetLabSectionByLabSectionID");
            // The parameter name must match the procedure's own, since stored procedure parameters
            // are bound by name.
            db.AddInParameter(cmd, "labSectionID", DbType.Int32, labSectionID);
            return cmd;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only labSectionID is mapped, unchanged; any other name raises ArgumentException with
            // the name as its message.
            switch (dbParameter)
            {
                case "labSectionID":
                    return "labSectionID";
                default:
                    throw new ArgumentException (dbParameter);
            }
        }
        #endregion
    }
}
