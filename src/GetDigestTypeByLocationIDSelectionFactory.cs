/*
 * Builds the GetDigestTypeByLocationID stored-procedure command with a single location ID
 * parameter, and maps that parameter name for error reporting.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDigestTypeByLocationIDSelectionFactory : ISelectionFactory<int>
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetDigestTypeByLocationID");

            // The int is passed as is; zero or negative IDs are not rejected here.
            db.AddInParameter(selectCommand, "locationID", System.Data.DbType.Int32, locationID);

            return selectCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Returns locationID unchanged, still in lower camel case. Anything else, including
            // null, throws ArgumentException naming the unmatched string.
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
