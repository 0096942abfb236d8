/*
 * Builds the stored procedure command for the delete-and-insert step and maps its parameter names
 * back for the data-access layer. ConstructSelectCommand reads both values from a
 * DeleteAndInsertSuiteSelectionIdentity. MapDbParameterToBusinessEntityProperty accepts exactly
 * the two parameter names that this command adds.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class DeleteAndInsertSuiteSelectionFactory : ISelectionFactory<DeleteAndInsertSuiteSelectionIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DeleteAndInsertSuiteSelectionFactory class.
        /// </summary>
        public DeleteAndInsertSuiteSelectionFactory()
            : base()
        {
        }

        #endregion

        #region ISelectionFactory<DeleteAndInsertSuiteSelectionIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, DeleteAndInsertSuiteSelectionIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteAndInsertSuiteSelectionFactory");
            // The ID list goes as a single string parameter and the payload as an Xml-typed
            // parameter. Both are passed as the identity holds them, with no checking or parsing
            // here.
            db.AddInParameter(dbCommand, "IDs", DbType.String, domainObject.SuiteInclusionExclusionID);
            db.AddInParameter(dbCommand, "XML", DbType.Xml, domainObject.SuiteInclusionExclusionInsertXML);
            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "IDs":
                    return "IDs";
                case "XML":
                    return "XML";
                default:
                    // Any other name throws an ArgumentException, with the rejected name set as
                    // the exception's parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
