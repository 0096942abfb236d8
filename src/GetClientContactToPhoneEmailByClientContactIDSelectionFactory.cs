/*
 * Builds the select command that fetches the ClientContactToPhoneEmail rows of one client contact
 * through the GetClientContactToPhoneEmailByClientContactID stored procedure. It also maps that
 * procedure's single parameter name back to a property name, for reporting database errors against
 * a property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region INCLUDES

    using System;
    using System.Data;
    using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    #endregion

    #region Globals

    /// <summary>
    /// This Class exposes the method for computing the value of ClientContactToPhoneEmail search criteria.
    /// </summary>
    internal sealed class GetClientContactToPhoneEmailByClientContactIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
	{
        public GetClientContactToPhoneEmailByClientContactIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, Int32 clientContactID)
        {
            DbCommand command = db.GetStoredProcCommand("GetClientContactToPhoneEmailByClientContactID");
            // The name must match the stored procedure's own parameter. The ID is passed as given,
            // with no range check, so zero or a negative value reaches the procedure unchanged.
            db.AddInParameter(command, "clientContactID", DbType.Int32, clientContactID);
            return command;
        }

        /// <summary>
        /// This is method to handle ClientContactToPhoneEmail identity data.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter)
            {
                case "clientContactID":
                    return "clientContactID";
                // Only clientContactID is known here. Every other name throws ArgumentException
                // carrying the unknown name as its parameter name.
                default:
                    throw new ArgumentException(
                        String.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
    #endregion
}
