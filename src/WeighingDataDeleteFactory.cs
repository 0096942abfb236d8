/*
 * Builds the command that deletes one weighing data record. ConstructDeleteCommand wraps the
 * DeleteWeighingData stored procedure and passes the record's ID as a 64-bit input. The mapper
 * lets an error that names weighingDataID be reported against the entity.
 */
using System;
using System.Data.Common;
using System.Globalization;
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
    internal sealed class WeighingDataDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region Constructors
    
            public WeighingDataDeleteFactory(): base()
            {
            }
    
        #endregion

        public DbCommand ConstructDeleteCommand(Database db, Int64 weighingDataID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteWeighingData");
            db.AddInParameter(cmd, "weighingDataID", DbType.Int64, weighingDataID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "weighingDataID":
                    return "weighingDataID";
                default:
                    // Any other name throws ArgumentException; its message is the resource text
                    // passed through string.Format, and its ParamName is the unmapped name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

}
