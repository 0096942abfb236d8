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
    internal sealed class JobStorageDeleteFactory :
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
            // The procedure name and the single parameter name must match the stored procedure.
            const string spName = "DeleteJobStorage";
            DbCommand dbCommand = db.GetStoredProcCommand(spName);

			// Only the key is sent. What else the procedure removes together with the record is
			// decided in the database.
			db.AddInParameter(dbCommand, "jobStorageID", DbType.Int32, jobStorageID);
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
            // Only one parameter is mapped. Any other name throws an ArgumentException.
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
