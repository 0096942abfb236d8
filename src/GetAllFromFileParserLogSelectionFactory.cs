using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Registers an input command for selecting all from FileParserLog.
    /// </summary>
    internal sealed class GetAllFromFileParserLogSelectionFactory
                 : ISelectionFactory<NullableIdentity>
                  ,IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// Creates the select command.
        /// </summary>
        /// <param name="db">The database on which the command will be executed.</param>
        /// <param name="nullableIdentity">An instance of NullableIdentity which NULL implying a select over all records.</param>
        /// <returns>An input command to be passed to commands on the <see cref="FileParserLogRepository"/> class.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is not used; the procedure takes no parameters and returns
            // every row.
            return db.GetStoredProcCommand("GetAllFromFileParserLog");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database parameter to business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>A string that represents the business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters on this command, any name coming from a database error throws.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
