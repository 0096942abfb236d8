/*
 * Supplies the command for the parameterless GetAllFromLegacyQCSample stored procedure and a name
 * mapper that recognizes no names.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromLegacyQCSampleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// nullableIdentity is ignored because the procedure takes no parameters.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromLegacyQCSample");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Since no parameters exist, any name reported in an error is unknown and raises
                // ArgumentException carrying that name.
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
