/*
 * Supplies the command that loads every ReportEventOrder row by wrapping the
 * GetAllFromReportEventOrder stored procedure with no parameters. Its name mapper has no names to
 * translate.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromReportEventOrderSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors 

        public GetAllFromReportEventOrderSelectionFactory() { }

        #endregion

        #region Interface members 

        /// <summary>
        /// The identity argument is never read, and the command carries no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromReportEventOrder");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper implementation

        /// <summary>
        /// Throws for every input, since the command has no parameter names to map to properties.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
