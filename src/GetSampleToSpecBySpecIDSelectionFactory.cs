using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using DA = BraveNor.LIMS.DAL.DataAccess.Generic;
using Fact = BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory based on BusinessEntityProperty and parameter names
    /// </summary>
    internal sealed class GetSampleToSpecBySpecIDSelectionFactory : Fact.ISelectionFactory<int>, Fact.IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// GetSampleToSpecBySpecIDSelectionFactory Constructor 
        /// </summary>
        public GetSampleToSpecBySpecIDSelectionFactory() : base()
        {
        }

        /// <summary>
        /// Constructs the select command
        /// </summary>
        /// <param name="db"></param>
        /// <param name="SpecID"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, int SpecID)
        {
            // The procedure is filtered by a single spec, and every row it returns goes through
            // GetSampleToSpecBySpecIDFactory.
            DbCommand sqlCommand = db.GetStoredProcCommand("GetSampleToSpecBySpecID");

            // The SpecID is passed as Int32 with no range check, so zero or a negative value is
            // sent as it is and simply matches no rows.
            db.AddInParameter(sqlCommand, "SpecID", DbType.Int32, SpecID);

            return sqlCommand;
        }

        /// <summary>
        /// Maps db parameters to business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "SpecID":
                    // The database parameter name and the property name are identical, so the
                    // mapping gives back its input.
                    return "SpecID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DA.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
