/*
 * Builds the command for the GetSampleTypeBySampleTypeID stored procedure and maps its single
 * parameter name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleTypeBySampleTypeIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {   
        #region ISelectionFactory<Int32> Members

        public DbCommand ConstructSelectCommand(Database db, Int32 sampleTypeID)
        {
            DbCommand command = db.GetStoredProcCommand("GetSampleTypeBySampleTypeID");
            
            // The ID is passed as the Int32 input parameter sampleTypeID; no range check is done
            // here.
            db.AddInParameter(command, "sampleTypeID", DbType.Int32, sampleTypeID);
            
            return command;
        }

        #endregion

        #region IDbToBusinessEntityMapper Members
        /// <summary>
        /// Only sampleTypeID is known and is returned as is, in lower camel case; other names raise
        /// ArgumentException with the name as message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleTypeID":
                    return "sampleTypeID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
