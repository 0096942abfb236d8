/*
 * Builds the lookup command for one client-contact-to-address link by its key. The int passed to
 * the repository's lookup arrives here unchanged as the single procedure parameter. The mapper
 * knows only that one parameter name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetClientContactToAddressByClientContactToAddressIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, int clientContactToAddressID)
        {
                    
            DbCommand command = db.GetStoredProcCommand("GetClientContactToAddressByClientContactToAddressID");
            db.AddInParameter(
                   command, "clientContactToAddressID", DbType.Int32, clientContactToAddressID);
            return command;
        }
        #endregion


        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            #region – GUI Error Message to DB Varible Mapping -
            switch (dbParameter)
            {
                // Returns the name in its lowercase database form, not with a capitalised first
                // letter as the other mappers do.
                case "clientContactToAddressID":
                    return "clientContactToAddressID";
                #endregion
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture,
                        BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
