/*
 * Builds the stored-procedure command that fetches one detail row by its ID, passed as a single
 * Int64 input. It also maps that parameter name back to the entity property, so a database
 * validation error can name the property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    internal sealed class GetSubContractSampleDetailBySubContractSampleDetailIDSelectionFactory : ISelectionFactory<long>,IDbToBusinessEntityNameMapper
    {
        #region Constructors
        #endregion

        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, Int64 SubContractSampleDetailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSubContractSampleDetailBySubContractSampleDetailID");
            
            // This name must match the case label below exactly, because a validation error from
            // the procedure reports the parameter name and is resolved through that switch.
            db.AddInParameter(dbCommand, "SubContractSampleDetailID", DbType.Int64, SubContractSampleDetailID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive: "SubContractSampleDetailID" maps to itself, while
            // "subContractSampleDetailID" falls to the default and throws.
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
