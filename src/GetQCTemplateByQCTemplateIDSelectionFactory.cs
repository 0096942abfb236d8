/*
 * Builds the command that fetches one QCTemplate by its key, calling GetQCTemplateByQCTemplateID
 * with a single Int32 parameter. It also names that parameter when the repository reports a
 * validation error.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetQCTemplateByQCTemplateIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, int qCTemplateID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetQCTemplateByQCTemplateID");
            
            // The name qCTemplateID must match the stored procedure's parameter, and it is the
            // same string the mapper below accepts.
            db.AddInParameter(selectCommand, "qCTemplateID", System.Data.DbType.Int32, 
                qCTemplateID);

            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This method returns the property name mapped to the specified 
            // database parameter. If a database parameter name
            // does not match, an exception is thrown.
            if (dbParameter == "qCTemplateID")
            {
                // The name comes back unchanged, in the same casing as the database parameter.
                return "qCTemplateID";
            }
            
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, 
                GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
