/*
 * Creates a stored-procedure command that selects name-value set details for a type, binding the
 * caller's integer as its only input parameter; the mapper knows no names and always throws.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess {
    internal sealed class GetNameValueSetDetailByTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper {
        public DbCommand ConstructSelectCommand(Database db, int nameTypeID) {
            DbCommand dbCommand = db.GetStoredProcCommand("GetNameValueSetDetailByTypeID");
            // The int goes in as Int32 unchanged, with no range check, under the name the
            // procedure must declare.
            db.AddInParameter(dbCommand, "nameValueSetTypeID", DbType.Int32, nameTypeID);

            return dbCommand;
        }
        #region MapDbParameterToBusinessEntityProperty
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // ArgumentException carries the resource text as its message and dbParameter as
            // ParamName, whatever name is passed.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
