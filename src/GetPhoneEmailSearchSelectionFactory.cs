/*
 * Turns a GetPhoneEmailSearchIdentity into a GetPhoneEmailSearch stored procedure command. It also
 * maps each parameter name that command sends back to the matching identity property name, so a
 * database error naming a parameter can be tied to one search criterion.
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
    /// This Class exposes the method for computing the value of PhoneEmail search criteria.
    /// </summary>
    internal sealed class GetPhoneEmailSearchSelectionFactory : ISelectionFactory<GetPhoneEmailSearchIdentity>, IDbToBusinessEntityNameMapper
	{
        public GetPhoneEmailSearchSelectionFactory()
        {
        }

        /// <summary>
        /// Adds ten input parameters, one for each constructor argument of the identity;
        /// ContactToPhoneEmailID is not sent. domainObject must not be null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetPhoneEmailSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetPhoneEmailSearch");
            // Values are passed even when null, and every name must match the procedure's
            // parameter exactly. How a null criterion filters the result is up to the procedure.
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "phoneEmailID", DbType.Int32, domainObject.PhoneEmailID);
            db.AddInParameter(command, "phoneEmailTypeID", DbType.Int32, domainObject.PhoneEmailTypeID);
            db.AddInParameter(command, "phoneEmailName", DbType.String, domainObject.PhoneEmailName);
            db.AddInParameter(command, "extension",DbType.String, domainObject.Extension);
            db.AddInParameter(command, "clientContactID",DbType.String, domainObject.ClientContactID);
            db.AddInParameter(command, "addressID", DbType.String, domainObject.AddressID);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            return command;
        }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Every parameter this command sends has a case here, turning the camelCase name into
            // the PascalCase property name. For example, phoneEmailTypeID gives PhoneEmailTypeID
            // and pageSize gives PageSize.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "phoneEmailID":
                    return "PhoneEmailID";
                case "phoneEmailTypeID":
                    return "PhoneEmailTypeID";
                case "phoneEmailName":
                    return "PhoneEmailName";
                case "extension":
                    return "Extension";
                case "clientContactID":
                    return "ClientContactID";
                case "addressID":
                    return "AddressID";
                case "sortBy":
                    return "SortBy";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                // Any other name throws ArgumentException, with that name given as the parameter
                // name.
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
