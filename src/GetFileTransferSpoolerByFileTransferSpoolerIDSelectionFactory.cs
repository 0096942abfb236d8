/*
 * Builds the call to GetFileTransferSpoolerByFileTransferSpoolerID with the key as its single
 * Int32 input parameter, and maps that one parameter name for error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetFileTransferSpoolerByFileTransferSpoolerIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<int> Members

        /// <summary>
        /// The command is returned without being run.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int fileTransferSpoolerID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetFileTransferSpoolerByFileTransferSpoolerID");

            db.AddInParameter(dbCommand, "fileTransferSpoolerID", DbType.Int32, fileTransferSpoolerID);

            return dbCommand;

        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only "fileTransferSpoolerID" is known, and it is returned exactly as received, keeping
        /// its lower-case first letter. Any other name throws ArgumentException with the rejected
        /// name as its parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "fileTransferSpoolerID":
                    return "fileTransferSpoolerID";

                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName,
                        new object[] { }), dbParameter);
            }
        }
        #endregion

    }

}
