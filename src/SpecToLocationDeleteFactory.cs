/*
 * Builds the DeleteSpecToLocation command with the SpecToLocation ID as its single Int32 input.
 * The mapper maps that parameter name back to the SpecToLocationID property when the database
 * reports an error on it.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SpecToLocationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        public SpecToLocationDeleteFactory() { }

		public DbCommand ConstructDeleteCommand(Database db, int SpecToLocationID)
        {
            DbCommand dcmd = db.GetStoredProcCommand("DeleteSpecToLocation");

            //Required fields
            db.AddInParameter(dcmd, "SpecToLocationID", DbType.Int32, SpecToLocationID);

            return dcmd;
        }

        #endregion

		#region IDbToBusinessEntityMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Only 'SpecToLocationID' in this exact case is accepted; any other name throws
			// ArgumentException with the InvalidParameterName resource text.
			switch (dbParameter)
			{
				case "SpecToLocationID":
					return "SpecToLocationID";

				default:
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
    }
}
