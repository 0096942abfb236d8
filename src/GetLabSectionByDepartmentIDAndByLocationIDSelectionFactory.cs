/*
 * Builds the command that calls GetLabSectionByDepartmentIDAndByLocationID with the department and
 * location IDs from the identity, and maps error parameter names for HandleSqlException.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLabSectionByDepartmentIDAndByLocationIDSelectionFactory : ISelectionFactory<GetLabSectionByDepartmentIDAndByLocationIDIdentity>
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, GetLabSectionByDepartmentIDAndByLocationIDIdentity getLabSectionByDepartmentIDAndByLocationIDIdentity)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetLabSectionByDepartmentIDAndByLocationID");
            // Both values are plain ints, so no null branch is needed; each is sent as an Int32
            // input under the name the procedure uses.
            db.AddInParameter(cmd, "departmentID", System.Data.DbType.Int32, getLabSectionByDepartmentIDAndByLocationIDIdentity.DepartmentID);
            db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, getLabSectionByDepartmentIDAndByLocationIDIdentity.LocationID);
            return cmd;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The two known names come back unchanged, in camel case; any other name raises
            // ArgumentException with the name as its message.
            switch (dbParameter)
            {
                case "departmentID":
                    return "departmentID";
                case "locationID":
                    return "locationID";
                default:
                    throw new ArgumentException (dbParameter);
            }
        }
        #endregion
    }
}
