/*
 * Builds the command that calls the DeleteSampleType stored procedure for one sample type ID and
 * maps that parameter's name back when the procedure reports an error.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleTypeDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public SampleTypeDeleteFactory()
            : base()
        {
        }
        #region IDeleteFactory<Int32> Members
        public DbCommand ConstructDeleteCommand(Database db, Int32 sampleTypeID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteSampleType");
            
            // The single Int32 input parameter sampleTypeID identifies the row to delete.
            db.AddInParameter(command, "sampleTypeID", DbType.Int32, sampleTypeID);
            
            return command;
        }

        #endregion

        #region IDbToBusinessEntityMapper Members
        /// <summary>
        /// Returns sampleTypeID unchanged; any other name raises ArgumentException with the name as
        /// its message.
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
