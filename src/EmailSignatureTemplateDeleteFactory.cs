/*
 * Builds the stored-procedure command that deletes one email signature template by its integer
 * key, and maps that procedure's parameter name back to the entity property name so that a
 * validation failure raised by the database can be reported against the entity.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command object for deleting data from the database.
    /// </summary>
    internal sealed class EmailSignatureTemplateDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, int EmailSignatureTemplateID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteEmailSignatureTemplate");
            // The parameter name here must match the only name
            // MapDbParameterToBusinessEntityProperty accepts; the repository passes it the first
            // colon-separated part of a validation error message.
            db.AddInParameter(dbCommand, "EmailSignatureTemplateID", DbType.Int32, EmailSignatureTemplateID);
            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "EmailSignatureTemplateID")
            {
                return "EmailSignatureTemplateID";
            }

            // Any other name raises ArgumentException, with the formatted resource text as the
            // message and the unmatched name as the parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
