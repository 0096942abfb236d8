using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for retrieving SpecLimitType business entities from the database using a stored procedure.
    /// </summary>
    internal sealed class
        GetSpecLimitTypeBySpecLimitTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetSpecLimitTypeBySpecLimitTypeIDSelectionFactory"/> class.
        /// </summary>
        public GetSpecLimitTypeBySpecLimitTypeIDSelectionFactory()
        {
        }
        #endregion Constructors

        #region ISelectionFactory Members
        /// <summary>
        /// The single key is the only input. What happens when no row matches depends on the
        /// caller's FindOne.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int SpecLimitTypeID)
        {
            var command = db.GetStoredProcCommand("GetSpecLimitTypeBySpecLimitTypeID");
            db.AddInParameter(command, "SpecLimitTypeID", DbType.Int32, SpecLimitTypeID);
            return command;
        }
        #endregion ISelectionFactory Members

        #region IDbToBusinessEntitiyPropertyNameMapper Members
        /// <summary>
        /// Maps the name of the database parameter.
        /// </summary>
        /// <param name="dbParameter">The name of the tbe database parameter.</param>
        /// <returns>The business entity property name linked to the DB parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The name is matched with exact, case-sensitive equality against the parameter added
            // above.
            if (dbParameter == "SpecLimitTypeID") return "SpecLimitTypeID";
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
        #endregion
    } //End of Selection Factory
} //end of namespace
