using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// A factory for constructing get selection commands.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    internal sealed class GetLoadPortByLoadPortIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// Create the get selection command.
        /// </summary>
        /// <param name="db">The database instance.</param>
        /// <param name="loadPortID">The Id of the LoadPort.</param>
        /// <returns>A database command object.</returns>
        public DbCommand ConstructSelectCommand(Database db, int loadPortID)
        {
            // The single parameter name must match both the procedure and the check in
            // MapDbParameterToBusinessEntityProperty.
            var dbCommand = db.GetStoredProcCommand("GetLoadPortByLoadPortID");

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
            // The parameter name comes back unchanged rather than as a property name, because it
            // matches no property of LoadPort.
            if (dbParameter == "loadPortID")
            {
                return "loadPortID";
            }

            // Any other name throws, with the name as the exception message.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
