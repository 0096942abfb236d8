/*
 * Builds the command for GetManySampleOPsBySampleIDs, passing the whole ID list as one string
 * parameter named sampleIDs.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetManySampleOPsBySampleIdsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<String> Members

        /// <summary>
        /// idObject is sent unchanged as DbType.String; this code neither splits nor checks the IDs
        /// in it.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, String idObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetManySampleOPsBySampleIDs");
            db.AddInParameter(cmd, "sampleIDs", DbType.String, idObject);
            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The lower-case parameter "sampleIDs" maps to the property name "SampleIDs". The
            // match is case-sensitive, and any other name throws with the raw name as the message.
            if (dbParameter == "sampleIDs")
            {
                return "SampleIDs";
            }
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
