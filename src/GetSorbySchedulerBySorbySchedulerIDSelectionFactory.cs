/*
 * Builds the command for the stored procedure GetSorbySchedulerBySorbySchedulerID with a single
 * Int32 input, and maps that one parameter name back to the entity property of the same name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSorbySchedulerBySorbySchedulerIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region Construct Select Command

        /// <summary>
        /// The ID is passed through unchecked, so zero or a negative value simply matches no row.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int SorbySchedulerID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSorbySchedulerBySorbySchedulerID");
            db.AddInParameter(dbCommand, "SorbySchedulerID", DbType.Int32, SorbySchedulerID);

            return dbCommand;
        }

        #endregion Construct Select Command

        #region Map Database Parameter to Business Entity Property

        /// <summary>
        /// The match is case sensitive: "SorbySchedulerID" returns itself, while "sorbySchedulerID"
        /// or any other name throws an ArgumentException.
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
