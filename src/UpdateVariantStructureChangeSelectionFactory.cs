/*
 * Builds the UpdateVariantStructureChange command by copying the three properties of an
 * UpdateVariantStructureChangeIdentity into three input parameters, and maps those parameter names
 * back to property names for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Update VariantStructureChange SelectionFactory
    /// </summary>
    internal sealed class UpdateVariantStructureChangeSelectionFactory : ISelectionFactory<UpdateVariantStructureChangeIdentity>, IDbToBusinessEntityNameMapper
	{
        #region ISelectionFactory<UpdateVariantStructureChangeIdentity> Members

        /// <summary>
        /// idObject must not be null, because each of its properties is read to build a parameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, UpdateVariantStructureChangeIdentity idObject)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateVariantStructureChange");

            db.AddInParameter(command, "schemeID", DbType.Int32, idObject.SchemeID);
            // The element ID list and the change method are passed as strings unchanged; their
            // format is whatever the stored procedure expects.
            db.AddInParameter(command, "schemeElementIDs", DbType.String, idObject.SchemeElementIDs);
            db.AddInParameter(command, "changeMethod", DbType.String, idObject.ChangeMethod);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The three cases match the three parameters added above, each mapped to the same name
        /// with a leading capital.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {                
                case "schemeID":
                    return "SchemeID";

                case "schemeElementIDs":
                    return "SchemeElementIDs";

                case "changeMethod":
                    return "ChangeMethod";

                default:
                    // Unknown names throw, with only the name as the message and no parameter name
                    // set.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
