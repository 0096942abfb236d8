/*
 * Builds the parameterless call to the GetAllFromFileTransferSpooler stored procedure; the
 * identity argument is accepted but never read.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetAllFromFileTransferSpoolerSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromFileTransferSpooler");

        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The procedure has no parameters, so the mapper knows no names, and every input throws
        /// ArgumentException carrying the rejected name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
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
