namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// A factory to return Standard entities given an identity instance.
    /// </summary>
    internal sealed class GetStandardByIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GetStandardByIDSelectionFactory class.
        /// </summary>
        public GetStandardByIDSelectionFactory()
        {
        }

        #endregion

        #region ISelectionFactory<int> Members

        /// <summary>
        /// Create a suitable <see cref="DbCommand"/> for the identity for the Standard entity.
        /// </summary>
        /// <param name="db">The database implementation.</param>
        /// <param name="standardID">The Standard identity.</param>
        /// <returns>The SQL to call to retrieve the Standard.</returns>
        public DbCommand ConstructSelectCommand(Database db, int standardID)
        {
            // The procedure receives the identifier as its only parameter.
            DbCommand command = null;
            command = db.GetStoredProcCommand("GetStandardByStandardID");
            db.AddInParameter(command, "standardID",DbType.Int32, standardID);
            return command;
        }
         /// <summary>
        /// Maps column names back to entity names.
        /// </summary>
        /// <param name="dbParameter">Name of the column/parameter.</param>
        /// <returns>Entity name of the column/parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive, so only the exact name "standardID" maps; any
            // other spelling throws ArgumentException.
            if(dbParameter=="standardID")
            {
                return "standardID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion		
    }
}
