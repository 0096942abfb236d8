using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides an implementation for constructing an IDbCommand instance
    /// for executing a GetDynamicFieldTemplateByDynamicFieldTemplateIDIdentity stored procedure.
    /// </summary>
    internal sealed class GetDynamicFieldTemplateByDynamicFieldTemplateIDSelectionFactory : 
                                    ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

         /// <summary>
         /// Constructs the select command.
         /// </summary>
         /// <param name="db">The db.</param>
         /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, int dynamicFieldTemplateID)
        {
            // Builds the command that fetches a single template by its ID.
            DbCommand dbCommand = db.GetStoredProcCommand("GetDynamicFieldTemplateByDynamicFieldTemplateID");
            // The ID is passed straight through with no range check, so zero or a negative value
            // is sent as it is.
            db.AddInParameter(dbCommand, "dynamicFieldTemplateID", DbType.Int32, dynamicFieldTemplateID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This is the only parameter the command has. The name returned keeps its lower-case
            // first letter, unlike the other mappers.
            if (dbParameter == "dynamicFieldTemplateID")
            {
                return "dynamicFieldTemplateID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
