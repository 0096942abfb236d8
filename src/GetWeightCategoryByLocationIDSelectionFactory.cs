/*
 * Builds the command that fetches weight categories for one location. ConstructSelectCommand wraps
 * the GetWeightCategoryByLocationID stored procedure and binds the given ID as its only input
 * parameter. MapDbParameterToBusinessEntityProperty turns that parameter name back into a name for
 * error reporting.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;


using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;



namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWeightCategoryByLocationIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {

        #region Constructors
    
            public GetWeightCategoryByLocationIDSelectionFactory(): base()
            {
            }
    
        #endregion
                    
                #region ISelectionFactory<Int32> Members

        public DbCommand ConstructSelectCommand( Database db, Int32 locationID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetWeightCategoryByLocationID");
            // This name must match the stored procedure's parameter, and it is also the only
            // string the mapper below accepts.
            db.AddInParameter(cmd, "locationID", DbType.Int32, locationID);
            return cmd;
        }
        #endregion
                    
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                    
                case "locationID":
                    return "locationID";
                default:
                    // Any other name throws with the name as the message, including a name that
                    // differs only in casing, since the switch compares strings exactly.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
