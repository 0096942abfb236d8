/*
 * Builds the stored-procedure command that fetches one ObjectLimit by its 64-bit key. It also
 * translates the procedure's parameter name back to the entity property when a validation error is
 * reported.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetObjectLimitByObjectLimitIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public GetObjectLimitByObjectLimitIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, long ObjectLimitID)
        {
            DbCommand getObjectLimitByObjectLimitIDCommand = db.GetStoredProcCommand("GetObjectLimitByObjectLimitID");
			
			db.AddInParameter(getObjectLimitByObjectLimitIDCommand, "ObjectLimitID", DbType.Int64, ObjectLimitID);
			
            return getObjectLimitByObjectLimitIDCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive and accepts only the exact name bound above. Any
            // other name raises an ArgumentException carrying that name.
            if (dbParameter == "ObjectLimitID")
            {
                return "ObjectLimitID";
            }
            else
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
