/*
 * Builds the stored-procedure command that deletes one checklist detail row by its integer key. It
 * also maps that command's single parameter name back to the entity property, so the repository's
 * error handling can report which property failed.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ChecklistDetailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructor

        public ChecklistDetailDeleteFactory()
        {            
        }

       #endregion

        #region Methods

        public DbCommand ConstructDeleteCommand(Database db, int ChecklistDetailID)
        {
			DbCommand command = db.GetStoredProcCommand("DeleteChecklistDetail");
            db.AddInParameter(command, "ChecklistDetailID", DbType.Int32, ChecklistDetailID);
			return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "ChecklistDetailID")
            {
                return "ChecklistDetailID";
			}

			// Only the exact, case-sensitive name ChecklistDetailID is accepted. Any other name
			// throws, with the offending name passed as the exception's parameter name.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
