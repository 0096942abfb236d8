/*
 * Creates the GetSpecToLocationBySpecToLocationID command with a single Int32 input, the ID passed
 * by the caller. The mapper maps that one parameter name back to the SpecToLocationID property
 * when the database reports it.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSpecToLocationBySpecToLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        public GetSpecToLocationBySpecToLocationIDSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, int SpecToLocationID)
        {
            DbCommand dcmd = db.GetStoredProcCommand("GetSpecToLocationBySpecToLocationID");

            //Required fields
            db.AddInParameter(dcmd, "SpecToLocationID", DbType.Int32, SpecToLocationID);

            return dcmd;
        }

        #endregion

		#region IDbToBusinessEntityMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Only the exact name 'SpecToLocationID' is recognised; the lower-case
			// 'specToLocationID' used by the search factory would throw here.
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
