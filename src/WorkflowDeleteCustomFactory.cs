/*
 * Builds the command that calls the DeleteWorkflowCustom stored procedure for one workflow ID. It
 * also maps that procedure's single parameter name to the WorkflowID property, so database
 * validation errors can name the property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WorkflowDeleteCustomFactory : IDeleteFactory <int>, IDbToBusinessEntityNameMapper
	{
		public WorkflowDeleteCustomFactory()
		{
		}

        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, int WorkflowID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteWorkflowCustom");

            // The ID is the only parameter, and the command carries nothing else to identify the
            // row.
            db.AddInParameter(dbCommand, "WorkflowID", DbType.Int32, WorkflowID);

            return dbCommand;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
						case "WorkflowID":
							return "WorkflowID";
                default:
                    // Any name other than WorkflowID, in exactly this case, throws
                    // ArgumentException.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion  
	}
}
