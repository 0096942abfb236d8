/*
 * Turns a GetSpecToLocationSearchIdentity into a call to the GetSpecToLocationSearch stored
 * procedure, with one input parameter for each identity property. The mapper is the reverse table:
 * it gives the entity property behind a parameter that the database names in a validation error.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSpecToLocationSearchSelectionFactory : ISelectionFactory<GetSpecToLocationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetSpecToLocationSearchIdentity> Members

        public GetSpecToLocationSearchSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, GetSpecToLocationSearchIdentity domainObject)
        {
            // Parameters are added unconditionally and in a fixed order, so a property left null
            // still gets its parameter.
            DbCommand dcmd = db.GetStoredProcCommand("GetSpecToLocationSearch");

            //Required fields
            db.AddInParameter(dcmd, "specToLocationID", DbType.Int32, domainObject.SpecToLocationID);
            db.AddInParameter(dcmd, "specID", DbType.Int32, domainObject.SpecID);
            db.AddInParameter(dcmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dcmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dcmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dcmd, "sortBy", DbType.String, domainObject.SortBy);

            return dcmd;
        }

        #endregion

        #region IDbToBusinessEntityMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// The names here are the camel-case forms used above. Adding a parameter to the
			// command therefore means adding a matching case here, or an error that names the new
			// parameter ends in an ArgumentException.
			switch (dbParameter)
			{
				case "specToLocationID":
					return "SpecToLocationID";

				case "specID":
					return "SpecID";

				case "locationID":
					return "LocationID";

				case "currentPage":
					return "CurrentPage";

				case "pageSize":
					return "PageSize";

				case "sortBy":
					return "SortBy";

				default:
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
    }
}
