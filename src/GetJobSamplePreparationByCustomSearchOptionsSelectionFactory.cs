/*
 * Builds the GetJobSamplePreparationByCustomSearchOptions stored procedure command from a search
 * identity and maps its parameter names back to names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobSamplePreparationByCustomSearchOptionsSelectionFactory : ISelectionFactory<GetJobSamplePreparationByCustomSearchOptionsIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetJobSamplePreparationByCustomSearchOptionsSelectionFactory() { }

        public DbCommand ConstructSelectCommand(Database db, GetJobSamplePreparationByCustomSearchOptionsIdentity domainObject)
        {
            DbCommand sReturn = db.GetStoredProcCommand("GetJobSamplePreparationByCustomSearchOptions");
            // Each name must match a parameter the procedure declares; the identity's nullable
            // values are handed over unchanged.
            db.AddInParameter(sReturn, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(sReturn, "jobName", DbType.String, domainObject.JobName);
            db.AddInParameter(sReturn, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(sReturn, "clientSampleNo", DbType.String, domainObject.ClientSampleNo);
            db.AddInParameter(sReturn, "worktypeID", DbType.Int32, domainObject.WorktypeID);
            return sReturn;
        }

        /// <summary>
        /// Returns the five known names unchanged: for example, "clientID" yields "clientID". Any
        /// other name throws ArgumentException, including "ClientID", because the string switch is
        /// case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "locationID": return "locationID";
                case "jobName": return "jobName";
                case "clientID": return "clientID";
                case "clientSampleNo": return "clientSampleNo";
                case "worktypeID": return "worktypeID";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
