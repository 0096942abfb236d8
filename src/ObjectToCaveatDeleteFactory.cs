/*
 * Builds the DeleteObjectToCaveat stored procedure command for one row, chosen by its integer
 * ObjectToCaveatID. It also maps that single parameter name back to the entity property when the
 * repository reports a validation error from the delete.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for ObjectToCaveatDeleteFactory.
    /// </summary>
    sealed class ObjectToCaveatDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<Int32> Members
        /// <summary>
        /// Constructor.
        /// </summary>
        public ObjectToCaveatDeleteFactory()
        {
        }

        /// <summary>
        /// ConstructDeleteCommand for ObjectToCaveat
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, Int32 ObjectToCaveatID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteObjectToCaveat");
            // The key is the only parameter. It is spelled with a capital O, which is the only
            // spelling the mapper below accepts.
            db.AddInParameter(dbCommand, "ObjectToCaveatID", DbType.Int32, ObjectToCaveatID);
            return dbCommand;
        }

        /// <summary>
        /// Maps a database parameter name to the business entity property name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This is an exact, case-sensitive match. The spelling objectToCaveatID, used by the
            // other factories, is not recognised here and throws.
            if (dbParameter == "ObjectToCaveatID")
                return "ObjectToCaveatID";

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
