namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using DataAccess.Generic;

    /// <summary>
    /// This class encapsulates creating the SQL and assigning the lookup parameters necessary to select all rows from the EmailTemplate table in the TALRIRIX_DAT database.
    /// </summary>
    internal sealed class GetAllFromEmailTemplateSelectionFactory : BraveNor.LIMS.DAL.DataAccess.ISelectionFactory<NullableIdentity>, BraveNor.LIMS.DAL.DataAccess.IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetAllFromEmailTemplateSelectionFactory"/> class.
        /// </summary>
        public GetAllFromEmailTemplateSelectionFactory()
        {
        }

        /// <summary>
        /// This method creates a database command on a new connection to all rows in the database.
        /// </summary>
        /// <param name="database">A database object.</param>
        /// <param name="nullableIdentity">A NullableIdentity that is not needed to perform this method.</param>
        /// <returns>A DbCommand object.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database database, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the identity argument is ignored.
            return database.GetStoredProcCommand("GetAllFromEmailTemplate");
        }

        /// <summary>
        /// This method always throws an exception because the GetAllFromEmailTemplateSelectionFactory does not require it.
        /// </summary>
        /// <param name="dbParameter">The name of the parameter as it appears in an SQL command object.</param>
        /// <returns>Nothing.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The parameter does not exist in the database command object.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
