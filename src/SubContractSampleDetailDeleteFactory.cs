/*
 * Builds the delete stored-procedure command for one detail row, identified by its Int64 ID. It
 * also maps that single parameter name back to the entity property, so a validation error raised
 * by the delete can be reported against it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    internal sealed class SubContractSampleDetailDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region Constructors
        #endregion

        #region Public Methods
        public DbCommand ConstructDeleteCommand(Database db, Int64 SubContractSampleDetailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSubContractSampleDetail");
            
            // The parameter name must match the case label in the mapper below, since that switch
            // is how an error naming it is resolved.
            db.AddInParameter(dbCommand, "SubContractSampleDetailID", DbType.Int64, SubContractSampleDetailID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive, so only the exact spelling "SubContractSampleDetailID"
            // maps; any other name throws ArgumentException.
            switch (dbParameter)
            {
                case "SubContractSampleDetailID":
                    return "SubContractSampleDetailID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
