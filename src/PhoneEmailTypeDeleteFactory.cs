namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Delete factory for a PhoneEmailType row, keyed by PhoneEmailTypeID.
    /// </summary>
    internal sealed class PhoneEmailTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the DeleteCommand for a PhoneEmailType.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="phoneEmailTypeID">PhoneEmailTypeID of the PhoneEmailType entity.</param>
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, int phoneEmailTypeID)
        {
            System.Data.Common.DbCommand command = db.GetStoredProcCommand("DeletePhoneEmailType");

            // Only the key is sent; the parameter name must match the one the delete procedure
            // declares.
            db.AddInParameter(command, "phoneEmailTypeID", DbType.Int32, phoneEmailTypeID);

            return command;
        }

        /// <summary>
        /// Maps a database object name to a PhoneEmailType property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The returned name keeps the lower-case first letter rather than the entity
                // property's casing.
                case "phoneEmailTypeID":
                    return "phoneEmailTypeID";
                default:
                    throw new ArgumentException(
                                              string.Format(
                                                  CultureInfo.CurrentCulture,
                                                  GenericResources.InvalidParameterName),
                                              dbParameter);
            }
        }
    }
}
