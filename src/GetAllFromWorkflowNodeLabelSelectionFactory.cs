/*
 * Supplies the command that reads every workflow node label: a call to the stored procedure
 * GetAllFromWorkflowNodeLabel with no parameters. The NullableIdentity argument only fits the
 * selection-factory signature and is never read.
 */
using System;
using System.Globalization;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromWorkflowNodeLabelSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        #region GetAllFromWorkflowNodeLabelSelectionFactory()
        public GetAllFromWorkflowNodeLabelSelectionFactory()
        {
        }
        #endregion

        #region ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromWorkflowNodeLabel");
        }
        #endregion

        #region MapDbParameterToBusinessEntityProperty(String dbParameter)
        /// <summary>
        /// Always throws, because the command has no parameters whose names could be mapped back to
        /// entity properties.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion

    }
}
