/*
 * Builds the command for the GetManySampleOPsByJsonSampleIDs procedure, passing the caller's
 * string as its single jsonSampleIDs parameter.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetManySampleOPsByJsonSampleIdsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<String> Members

        /// <summary>
        /// The string is forwarded unparsed as DbType.String. Building and checking its content is
        /// left to the caller and the procedure.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, String idObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetManySampleOPsByJsonSampleIDs");
            db.AddInParameter(cmd, "jsonSampleIDs", DbType.String, idObject);
            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "jsonSampleIDs" is mapped, and it returns with the same spelling. Any other
            // name throws, with that name as the message.
            if (dbParameter == "jsonSampleIDs")
            {
                return "jsonSampleIDs";
            }
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }

}
