/*
 * Builds the command that runs GetSampleOPBySampleID with one 64-bit SampleID parameter. Its
 * mapper accepts only that parameter's name.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{

    internal sealed class GetSampleOPBySampleIDSelectionFactory
        : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<Int64> Members

        /// <summary>
        /// The ID is passed through unchecked, so zero or a negative value still reaches the
        /// procedure.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, Int64 SampleID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetSampleOPBySampleID");
            db.AddInParameter(cmd, "SampleID", DbType.Int64, SampleID);
            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive, so "sampleID" falls through to the exception.
            if (dbParameter == "SampleID")
            {
                return "SampleID";
            }
            // The message comes from the shared resource text, and dbParameter is given as the
            // exception's parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }

        #endregion
    }
}
