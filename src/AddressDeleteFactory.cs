using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates DeleteAddress stored procedure
    /// </summary>
    internal sealed class AddressDeleteFactory : IDeleteFactory<int>
    {
        #region IDeleteFactory Members

        /// <summary>
        /// Creates parameterized database command
        /// </summary>
        /// <param name="db">Database</param>
        /// <param name="addressID">Address ID</param>
        /// <returns>Parameterized database command</returns>
        
        public DbCommand ConstructDeleteCommand(Database db, int addressID)
        {
            
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.DeleteAddress");
                       
            // The parameter name must match the one the DeleteAddress procedure declares and the
            // key handled in MapDbParameterToBusinessEntityProperty below.
            db.AddInParameter(dbCommand, "addressID", DbType.Int32, addressID);

            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps Database parameter name to Address business entity property name
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Address entity property name</returns>

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Used to turn a database error source into an entity field name; any name other than
            // addressID raises an ArgumentException.
            switch (dbParameter)
            {
                case "addressID":
                    // The returned name keeps the database casing rather than the AddressID
                    // property casing used by the insert and update factories.
                    return "addressID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
