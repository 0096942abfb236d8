using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides methods required to execute the GetInstrumentRunDetailByInstrumentRunDetailID
    /// stored procedure on the LIMS database. The query has one parameter - instrumentRunDetailID.
    /// </summary>
    internal sealed class GetInstrumentRunDetailByInstrumentRunDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {        
        #region ISelectionFactory Members
        /// <summary>
        /// For a given business entity, it constructs a Database.DbCommand with the
        /// needed parameters to pass to the server.
        /// </summary>
        /// <param name="db">The MS Enterprise Library
        /// Microsoft.Practices.EnterpriseLibrary.Data.Database
        /// object being used by the provider.</param>
        /// <param name="instrumentRunDetailID">An integer containing instrumentRunDetailID.</param>
        /// <returns>DbCommand with parameters for the server.</returns>
        public DbCommand ConstructSelectCommand(Database db, int instrumentRunDetailID)
        {
            // The ID is a non-nullable int and is always sent; whether no row or several rows come
            // back depends on the procedure.
            DbCommand selectCommand = db.GetStoredProcCommand("GetInstrumentRunDetailByInstrumentRunDetailID");
            db.AddInParameter(selectCommand, "instrumentRunDetailID", DbType.Int32, instrumentRunDetailID);
            return selectCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the parameter to build the InstrumentRunDetail select statement 
        /// from the GetInstrumentRunDetailByInstrumentRunDetailIDSelectionFactory to
        /// the name of the property on the <see cref="InstrumentRunDetail"/>. This method is provided
        /// both for convenience, and if an exception is thrown, and the parameter name must
        /// be mapped back to a business entity property.
        /// </summary>
        /// <param name="dbParameter">Name of the parameter provided to ConstructSelectCommand - instrumentRunDetailID.</param>
        /// <returns>Name of the parameter to the stored procedure.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Returns the camel-cased parameter name itself, not the PascalCase property name
                // returned by the update mapper; callers that compare it against entity properties
                // get this spelling.
                case "instrumentRunDetailID":
                    return "instrumentRunDetailID";

                // Any other name, including null, throws an ArgumentException.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
