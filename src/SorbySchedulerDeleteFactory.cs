/*
 * Builds the DeleteSorbyScheduler stored procedure command with the scheduler ID as its single
 * Int32 input, and maps that parameter name back to the property of the same name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SorbySchedulerDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region Construct Delete Command

        /// <summary>
        /// The ID is passed as given, and any check on whether it exists is left to the procedure.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int SorbySchedulerID)
        {

            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSorbyScheduler");
            db.AddInParameter(dbCommand, "SorbySchedulerID", System.Data.DbType.Int32, SorbySchedulerID);

            return dbCommand;
        }

        #endregion Construct Delete Command

        #region Map Database Parameter to Business Entity Property

        /// <summary>
        /// The match is case sensitive, so only "SorbySchedulerID" is mapped. Any other name, such
        /// as "sorbySchedulerID", throws an ArgumentException with a formatted resource message and
        /// the name as the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SorbySchedulerID":
                    return "SorbySchedulerID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion Map Database Parameter to Business Entity Property

    }
}
