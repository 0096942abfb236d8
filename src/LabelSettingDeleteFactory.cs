/*
 * Builds a delete command for the DeleteLabelSetting stored procedure, keyed on one integer ID,
 * and maps that single parameter name for the delete path.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class LabelSettingDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The ID is sent as given. This method does not check whether a row with that ID exists,
        /// so an unknown ID still produces a normal command.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int labelSettingID)
        {
            DbCommand retVal = db.GetStoredProcCommand("DeleteLabelSetting");
            db.AddInParameter(retVal, "labelSettingID", DbType.Int32, labelSettingID);
            return retVal;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "labelSettingID" is recognized. Any other name, including one that differs only
            // in case, throws ArgumentException.
            switch (dbParameter)
            {
                case "labelSettingID":
                    return "labelSettingID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
