using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// A factory for constructing delete commands.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    internal sealed class LoadPortDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper 
    {
        #region Methods

        /// <summary>
        /// Create the delete command.
        /// </summary>
        /// <param name="db">The database instance.</param>
        /// <param name="loadPortID">The Id of the LoadPort.</param>
        /// <returns>A database command object.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int loadPortID)
        {
            // The single parameter must match the name checked in
            // MapDbParameterToBusinessEntityProperty below.
            var dbCommand = db.GetStoredProcCommand("DeleteLoadPort");

            db.AddInParameter(dbCommand, "loadPortID", DbType.Int32, loadPortID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMappper Members

        /// <summary>
        /// Maps the sql parameter name to the corresponding property on the business entity.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The property on the business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only loadPortID maps; it is returned as it stands.
            if (dbParameter == "loadPortID")
            {
                return "loadPortID";
            }

            // Any other reported name throws, with the name as the message.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
