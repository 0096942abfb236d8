/*
 * Builds the select command that fetches ClientContactToPhoneEmail rows for one
 * contactToPhoneEmailID through the GetClientContactToPhoneEmailByContactToPhoneEmailID stored
 * procedure. It also maps that single parameter name back to a property name, so an error naming
 * the parameter can be reported against a property.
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
    internal sealed class GetClientContactToPhoneEmailByContactToPhoneEmailIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
	{
        public GetClientContactToPhoneEmailByContactToPhoneEmailIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, Int32 contactToPhoneEmailID)
        {
            DbCommand command = db.GetStoredProcCommand("GetClientContactToPhoneEmailByContactToPhoneEmailID");
            // The parameter name must match the procedure's exactly. The ID is sent as given, with
            // no range check, so zero or a negative value reaches the procedure unchanged.
            db.AddInParameter(command, "contactToPhoneEmailID", DbType.Int32, contactToPhoneEmailID);
            return command;
        }

        /// <summary>
        /// This is method to handle ClientContactToPhoneEmail identity data.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter)
            {
                case "contactToPhoneEmailID":
                    return "contactToPhoneEmailID";
                // Only contactToPhoneEmailID is known. Any other name, including clientContactID,
                // throws ArgumentException with that name as the parameter name.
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
