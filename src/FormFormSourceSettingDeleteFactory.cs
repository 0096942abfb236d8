using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Used by the repository to construct the command used to call the
    /// DeleteFormFormSourceSetting stored procedure.
    /// </summary>
    internal sealed class FormFormSourceSettingDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the command used to call the DeleteFormFormSourceSetting procedure.
        /// </summary>
        /// <param name="db">An instance of the <see cref="Database" /> class.</param>
        /// <param name="FormFormSourceSettingID">The ID of the record to delete.</param>
        /// <returns></returns>
        public DbCommand ConstructDeleteCommand(Database db, int FormFormSourceSettingID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteFormFormSourceSetting");

            // The parameter name must equal the case label in the mapper below, including its
            // capital "F".
            db.AddInParameter(cmd, "FormFormSourceSettingID", DbType.Int32, FormFormSourceSettingID);

            return cmd;
        }

        /// <summary>
        /// Translates the DB parameter name to the name of the business entity property so
        /// users can see the business-friendly name in the exception.
        /// </summary>
        /// <param name="dbParameter">The DB parameter name from the stored procedure.</param>
        /// <returns>
        ///    Returns the business friendly name of the business entity property, or it
        ///    throws an exception.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        ///    Thrown if the mapping between the DB parameter and the property is not found.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the key is mapped; any other name from the procedure throws ArgumentException.
            switch (dbParameter)
            {
                case "FormFormSourceSettingID":
                    return "FormFormSourceSettingID";
                                
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
