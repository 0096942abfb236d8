using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides the command need to retrieve data from the GetAllFromUserToPrinter stored procedure.
    /// </summary>
    internal sealed class GetAllFromUserToPrinterSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<NullableIdentity> Members
        /// <summary>
        /// Constructs the database command object by provide a reference to a database and
        /// the instance of the object the command is selecting.
        /// </summary>
        /// <param name="db">The database wrapper the underlying calls through the Enterprise Library Data Access Block.</param>
        /// <param name="nullableIdentity">The item instance that is being selected.</param>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the identity argument is unused.
            const string DB_NAME = "GetAllFromUserToPrinter";
            return db.GetStoredProcCommand(DB_NAME);
        }

        /// <summary>
        /// Maps the database select command's parameters to their corresponding business entity properties.
        /// </summary>
        /// <param name="dbParameter">The database select command parameter name.</param>
        /// <returns>
        /// The business entity select parameter that corresponds to the database command parameter
        /// provided by the <paramref name="dbParameter"/> argument.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are no parameters to map, so any name reported in a validation error ends in
            // ArgumentException.
            switch (dbParameter)
            {
                default:
                    throw new ArgumentException(
                        String.Format(
                            CultureInfo.CurrentCulture,
                            Generic.GenericResources.InvalidParameterName),
                            dbParameter);
            }
        }
        #endregion


    }

}
