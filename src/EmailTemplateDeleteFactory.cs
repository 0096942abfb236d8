/*
 * Builds the command that deletes one email template by its integer ID, and maps that single
 * parameter name back to the property of the same name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    #endregion

    /// <summary>
    ///     Delete Factory for entity type <see cref="EmailTemplate" />
    /// </summary>
    internal sealed class EmailTemplateDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods and Operators

        public DbCommand ConstructDeleteCommand(Database db, int EmailTemplateID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteEmailTemplate");
            // This parameter name is PascalCase, unlike the camelCase names in the insert factory,
            // and the mapper below must use the identical spelling.
            db.AddInParameter(dbCommand, "EmailTemplateID", DbType.Int32, EmailTemplateID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "EmailTemplateID":
                    return "EmailTemplateID";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
