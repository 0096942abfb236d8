using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DeleteFactory for GradeToObject
    /// </summary> 
    internal sealed class GradeToObjectDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region Public methods

        /// <summary>
        /// Constructs a delete DbCommand for the given specification.
        /// </summary>
        /// <param name="db">The Database to use to create the DbCommand.</param>
        /// <param name="GradeToObjectID">The ID of the GradeToObject to delete.</param>
        /// <returns>A DbCommand for deleting a GradeToObject.</returns>
        public DbCommand ConstructDeleteCommand(Database db, long GradeToObjectID)
        {
            // Deletes by key only. The stored procedure receives no concurrency value such as
            // LastUpdatedOn.
            var dbCommand = db.GetStoredProcCommand("DeleteGradeToObject");

            db.AddInParameter(dbCommand, "GradeToObjectID", DbType.Int64, GradeToObjectID);

            return dbCommand;
        }

        /// <summary>
        /// Maps a parameter to a business entity property.
        /// </summary>
        /// <param name="dbParameter">The parameter.</param>
        /// <returns>The business entity's property name. </returns> 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive and accepts only "GradeToObjectID", the exact name
            // given to the parameter above.
            if (dbParameter == "GradeToObjectID")
            {
                return "GradeToObjectID";
            }
            else
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
