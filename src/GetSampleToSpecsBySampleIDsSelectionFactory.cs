using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using DA = BraveNor.LIMS.DAL.DataAccess.Generic;
using Fact = BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory based on BusinessEntityProperty and parameter names
    /// </summary>
    internal sealed class GetSampleToSpecsBySampleIDsSelectionFactory : Fact.ISelectionFactory<string>, Fact.IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command
        /// </summary>
        /// <param name="db"></param>
        /// <param name="sampleIds"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, string sampleIds)
        {
            // This class declares no constructor, so it relies on the implicit parameterless one,
            // which behaves the same as the explicit empty constructors in its sibling classes.
            DbCommand sqlCommand = db.GetStoredProcCommand("GetSampleToSpecsBySampleIDs");

            // The sample IDs are sent as one string, and the procedure does any splitting of the
            // list itself.
            db.AddInParameter(sqlCommand, "SampleIDs", DbType.String, sampleIds);

            return sqlCommand;
        }

        /// <summary>
        /// Maps db parameters to business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "SampleIDs":
                    return "SampleIDs";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DA.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
