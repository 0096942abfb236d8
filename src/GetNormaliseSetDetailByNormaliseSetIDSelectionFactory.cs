/*
 * Creates a stored-procedure command that selects NormaliseSetDetail rows for one NormaliseSetID,
 * bound as the single Int32 input; the mapper knows no names and always throws.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
    internal sealed class GetNormaliseSetDetailByNormaliseSetIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper {
        public DbCommand ConstructSelectCommand(Database db, int normaliseSetID) {
            DbCommand dbCommand = db.GetStoredProcCommand("GetNormaliseSetDetailByNormaliseSetID");
            // The ID is passed through unchanged, so any int, including zero or a negative,
            // reaches the procedure.
            db.AddInParameter(dbCommand, "normaliseSetID", DbType.Int32, normaliseSetID);

            return dbCommand;
        }
        #region MapDbParameterToBusinessEntityProperty
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // With no mapped names, every lookup raises ArgumentException with the resource
            // message and dbParameter as ParamName.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
