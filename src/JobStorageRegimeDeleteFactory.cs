using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Delete factories are specialized in the construction of <see cref="DbCommand"/>
    /// objects. Each instance of this class knows how to construct <see cref="DbCommand"/>
    /// objects for a specific <see cref="IBusinessEntity"/> type.
    /// </summary>
    internal sealed class JobStorageRegimeDeleteFactory :
        IDeleteFactory<Int32>
        , IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a <see cref="DbCommand"/> for the specified business entity instance.
        /// </summary>
        /// <param name="jobStorageID">
        /// The identity of the business entity instance to construct a delete command for.
        /// </param>
        public DbCommand ConstructDeleteCommand(Database db, Int32 jobStorageID)
        {
            // Deletes a storage regime by its key. The argument named jobStorageID is sent as the
            // jobStorageRegimeID parameter.
            const string spName = "DeleteJobStorageRegime";
            DbCommand dbCommand = db.GetStoredProcCommand(spName);

			// The value is passed as a 32-bit integer, so the regime key must fit in Int32.
			db.AddInParameter(dbCommand, "jobStorageRegimeID", DbType.Int32, jobStorageID);
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a parameter in the underlying <see cref="DbCommand"/> to a property
        /// in the business entity class (useful for example in exception handling).
        /// This method will return the corresponding business entity property if dbParameter
        /// is a valid database parameter, otherwise an exception will be thrown.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The only name that maps is jobStorageID. Passing "jobStorageRegimeID", the name used
            // above, throws an ArgumentException.
            switch (dbParameter)
            {
                case "jobStorageID":
                    return "jobStorageID";

                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
