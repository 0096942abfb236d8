/*
 * Builds the "GetDisposalMethodByDisposalMethodID" stored-procedure command for one integer key
 * and maps that key's parameter name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDisposalMethodByDisposalMethodIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members
 
        public GetDisposalMethodByDisposalMethodIDSelectionFactory()
        { }
    
        /// <summary>
        /// The key is passed straight through; no range check is made, so zero or negative values
        /// are sent to the procedure as they are.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int DisposalMethodID)
        {
            DbCommand getItemsDataCmd = db.GetStoredProcCommand("GetDisposalMethodByDisposalMethodID");
            // This parameter is named "DisposalMethodID" with a capital D, unlike the lower-case
            // names used by the insert, update and search factories. The mapper below matches this
            // casing.
            db.AddInParameter(getItemsDataCmd, "DisposalMethodID", DbType.Int32, DisposalMethodID);
            return getItemsDataCmd;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only the exact name "DisposalMethodID" maps; anything else throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "DisposalMethodID")
                return "DisposalMethodID";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion

    }
}
