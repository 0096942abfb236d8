/*
 * Builds the command that runs the GetSpecElementBySpecElementID stored procedure with a single
 * SpecElementID input. It also maps that one parameter name back to the SpecElementID property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetSpecElementBySpecElementIDSelectionFactory

    #region GetSpecElementBySpecElementIDSelectionFactory
    sealed class GetSpecElementBySpecElementIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        /// <summary>
        /// The given ID goes out unchanged as a 32-bit input parameter named SpecElementID. Zero or
        /// a negative value is passed as is, with no check here.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int SpecElementID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetSpecElementBySpecElementID");

            db.AddInParameter(cmd, "SpecElementID", DbType.Int32, SpecElementID);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The switch compares names exactly and is case-sensitive. For example, "SpecElementID"
        /// returns "SpecElementID", while "specElementID" or null falls through to the
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SpecElementID":
                    return "SpecElementID";
            }

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
            GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }


    #endregion

    #endregion
}
