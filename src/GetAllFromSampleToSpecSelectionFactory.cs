using System;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using DA = BraveNor.LIMS.DAL.DataAccess.Generic;
using Fact = BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory based on BusinessEntityProperty and parameter names
    /// </summary>
    internal sealed class GetAllFromSampleToSpecSelectionFactory : Fact.ISelectionFactory<NullableIdentity>, Fact.IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// GetAllFromSampleToSpecSelectionFactory Constructor 
        /// </summary>
        public GetAllFromSampleToSpecSelectionFactory() : base()
        {
        }

        /// <summary>
        /// Constructs the select command
        /// </summary>
        /// <param name="db"></param>
        /// <param name="nullableIdentity"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so nullableIdentity is never used and the command
            // returns every sample-to-spec row.
            return db.GetStoredProcCommand("GetAllFromSampleToSpec");
        }

        /// <summary>
        /// Maps db parameters to business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are no parameters to map, so any name that is asked for is invalid and always
            // throws.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DA.GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
