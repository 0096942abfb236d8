/*
 * Builds the DeleteYardLocation stored procedure command for one yard location ID and names its
 * single parameter for error reporting. YardLocationRepository.Remove uses the same object for
 * both roles.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class YardLocationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        public YardLocationDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, int yardLocationID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteYardLocation");

            // The ID is not range-checked, so zero or negative values go to the procedure as
            // given.
            db.AddInParameter(cmd, "yardLocationID", DbType.Int32, yardLocationID);
            
            return cmd;
        }

        public  string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only yardLocationID is known here, so a validation error naming any other
                // parameter surfaces as ArgumentException.
                case "yardLocationID":
                    return "yardLocationID";
                
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
