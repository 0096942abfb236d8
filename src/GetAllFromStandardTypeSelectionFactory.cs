namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Builds the parameterless GetAllFromStandardType call.
    /// </summary>
    internal sealed class GetAllFromStandardTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetAllFromStandardTypeSelectionFactory" /> class.
        /// </summary>
        public GetAllFromStandardTypeSelectionFactory()
        {
        }

        /// <summary>
        /// With database instance to create command GetAllFromStandardType
        /// </summary>
        /// <param name="db">instance</param>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromStandardType");
        }

        /// <summary>
        /// No parameter exists to map, so any name reported by the database throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(dbParameter);
        }
    }
}
