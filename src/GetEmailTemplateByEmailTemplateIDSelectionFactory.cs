namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// This class encapsulates creating the SQL and assigning the lookup parameters necessary to select all rows from the EmailTemplate table based on the EmailTemplateID in the TALRIRIX_DAT database.
    /// </summary>
    internal sealed class GetEmailTemplateByEmailTemplateIDSelectionFactory : BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<int>, BraveNor.LIMS.DAL.DataAccess.IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetEmailTemplateByEmailTemplateIDSelectionFactory"/> class.
        /// </summary>
        public GetEmailTemplateByEmailTemplateIDSelectionFactory()
        {
        }

        /// <summary>
        /// This method creates a database command that will populate a Composite based on the values for each row retrieved in the database.
        /// </summary>
        /// <param name="database">A database object.</param>
        /// <param name="EmailTemplateID">An Int32 representing the EmailTemplateID.</param>
        /// <returns>A DbCommand object.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database database, int EmailTemplateID)
        {
            // Unlike the update factory, the parameter here is named with a capital E, and the
            // mapper below matches that exact spelling.
            System.Data.Common.DbCommand cmd = database.GetStoredProcCommand("GetEmailTemplateByEmailTemplateID");
            database.AddInParameter(cmd, "EmailTemplateID", DbType.Int32, EmailTemplateID);
            return cmd;
        }

        /// <summary>
        /// This method encapsulates mapping from the parameter name in a database command object to the corresponding property in the business objects.
        /// </summary>
        /// <param name="dbParameter">The name of the parameter as it appears in an SQL command object.</param>
        /// <returns>A string representing the name of the property in the business object that is mapped to the parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the one parameter of this command is mappable; any other name throws.
            if ("EmailTemplateID" == dbParameter)
            {
                return "EmailTemplateID";
            }

            // The parameter does not exist in the database command object.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
