using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Registers an input command for selecting one EquationType.
    /// </summary>
    internal sealed class GetEquationTypeByEquationTypeIDSelectionFactory
                 : ISelectionFactory<int>
                  ,IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        /// <summary>
        /// Creates the select command.
        /// </summary>
        /// <param name="db">The database on which the command will be executed.</param>
        /// <param name="equationTypeID">An int which is sent to the GetEquationTypeByEquationTypeID stored procedure as an input parameter.</param>
        /// <returns>An input command to be passed to commands on the <see cref="EquationTypeRepository"/> class.</returns>
        public DbCommand ConstructSelectCommand(Database db, int equationTypeID)
        {
            // The ID is sent as given, with no range check; any int, including zero or a negative
            // value, reaches the procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("GetEquationTypeByEquationTypeID");

            db.AddInParameter(dbCommand, "equationTypeID", DbType.Int32, equationTypeID);
            return dbCommand;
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
            // Only the one input parameter can be named in an error, so any other name throws.
            switch (dbParameter)
            {
                case "equationTypeID": 
                    // The returned name is lower camel case, unlike the entity's EquationTypeID
                    // property.
                    return "equationTypeID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
