/*
 * Builds the DeleteSpecTestItemVariant command, which takes the variant's ID as its only input.
 * The mapper maps that parameter name to the SpecTestItemVariantID property for error reporting.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SpecTestItemVariantDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        public SpecTestItemVariantDeleteFactory() { }

		public DbCommand ConstructDeleteCommand(Database db, int SpecTestItemVariantID)
        {
            DbCommand dcmd = db.GetStoredProcCommand("DeleteSpecTestItemVariant");

            //Required fields
            db.AddInParameter(dcmd, "SpecTestItemVariantID", DbType.Int32, SpecTestItemVariantID);

            return dcmd;
        }

        #endregion

		#region IDbToBusinessEntityMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Matching is exact: the PascalCase 'SpecTestItemVariantID' is accepted here, whereas
			// the insert and update mappers expect the camel-case 'specTestItemVariantID'.
			switch (dbParameter)
			{
				case "SpecTestItemVariantID":
					return "SpecTestItemVariantID";

				default:
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
    }
}
