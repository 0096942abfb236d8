/*
 * Builds a stored-procedure command that selects label settings by one integer ID, and maps that
 * single parameter name back to the LabelSettingID property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLabelSettingByLabelSettingIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int labelSettingID)
        {
            DbCommand retVal = db.GetStoredProcCommand("GetLabelSettingByLabelSettingID");
            // The string labelSettingID has to match both the procedure's parameter name and the
            // case label in the mapper below, because the mapper knows no other name.
            db.AddInParameter(retVal, "labelSettingID", DbType.Int32, labelSettingID);
            return retVal;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive. For example, passing "LabelSettingID" rather
            // than "labelSettingID" throws ArgumentException, with that name as the parameter
            // name.
            switch (dbParameter)
            {
                case "labelSettingID":
                    return "LabelSettingID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
