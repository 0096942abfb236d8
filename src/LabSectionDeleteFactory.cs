/*
 * Builds the command that calls DeleteLabSection with the ID of the section to remove, as used by
 * the repository's Remove.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class LabSectionDeleteFactory : IDeleteFactory<int>
	{
		#region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, int labSectionID)
		{
            DbCommand dbCommandWrapper = db.GetStoredProcCommand("DeleteLabSection");
            // The ID is sent as an Int32 input; no check for zero or negative IDs is made here.
            db.AddInParameter(dbCommandWrapper, "labSectionID", DbType.Int32, labSectionID);
			return dbCommandWrapper;
		}

		#endregion
        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Only labSectionID maps, unchanged, for HandleSqlException; any other name raises
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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
