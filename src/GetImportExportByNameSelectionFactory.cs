using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides functionality to create an <see cref="DbCommand">DbCommand</see> 
    /// that can be used to call the GetImportExportByName Stored Procedure
    /// which in turn returns an IDataReader from which the values of the
    /// records with the given name can be read.
    /// </summary>
    internal sealed class GetImportExportByNameSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// The name is passed unchanged as the "name" parameter of GetImportExportByName.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string name)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetImportExportByName");
            db.AddInParameter(selectCommand, "name", System.Data.DbType.String, name);
            return selectCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// "name" maps to itself, and any other parameter name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "name":
                    return "name";
                default:
                    throw new ArgumentException(dbParameter);
            }

            
        }
        #endregion
    }

}
