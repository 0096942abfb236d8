/*
 * Builds the command for the GetAllFromSpecElementRuleComment stored procedure, which takes no
 * parameters, and supplies the name mapper the repository calls when the database reports a
 * validation error.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a ListAllCommand for a GetAllFromSpecElementRuleComment
    /// </summary>
    internal sealed class GetAllFromSpecElementRuleCommentSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
       #region ISelectionFactory Members
        /// <summary>
        /// The identity argument is not read; every call produces the same parameterless command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSpecElementRuleComment");
        }
        #endregion
        

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// With no parameters to map, every name is rejected, and the ArgumentException carries
        /// dbParameter as its parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
