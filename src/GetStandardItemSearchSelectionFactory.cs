/*
 * Builds the GetStandardItemSearch stored procedure command from a GetStandardItemSearchIdentity
 * by adding one parameter per property. It also maps each parameter name back to a property name,
 * and unknown names throw an ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace  BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardItemSearchSelectionFactory : ISelectionFactory<GetStandardItemSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetStandardItemSearchIdentity> Members

        public DbCommand ConstructSelectCommand (Database db, GetStandardItemSearchIdentity domainObject)
        {
            // All ten parameters are added every time, whether or not the property is null. The
            // procedure therefore always receives the full set of filter, paging and sort values.
            DbCommand cmd = db.GetStoredProcCommand("GetStandardItemSearch");

				db.AddInParameter(cmd, "standardID", DbType.Int32, domainObject.StandardID);
				db.AddInParameter(cmd, "standardValue", DbType.Int32, domainObject.StandardValue);
				db.AddInParameter(cmd, "standardOrder", DbType.Int32, domainObject.StandardOrder);
				db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
				db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
				db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
				db.AddInParameter(cmd, "elementID", DbType.Int32, domainObject.ElementID);
				db.AddInParameter(cmd, "digestCode", DbType.String, domainObject.DigestCode);
				db.AddInParameter(cmd, "elementName", DbType.String, domainObject.ElementName);
				db.AddInParameter(cmd, "elementSymbol", DbType.String, domainObject.ElementSymbol);

            return cmd;
        }

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// The first six names come back unchanged in camelCase. The last four, elementID,
		/// digestCode, elementName and elementSymbol, come back as the PascalCase property names.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty (string dbParameter)
        {
            switch (dbParameter)
            {
                case "standardID":
                    return "standardID";

                case "standardValue":
                    return "standardValue";

                case "standardOrder":
                    return "standardOrder";

                case "currentPage":
                    return "currentPage";

                case "pageSize":
                    return "pageSize";

                case "sortBy":
                    return "sortBy";

				case "elementID":
					return "ElementID";

				case "digestCode":
					return "DigestCode";

				case "elementName":
					return "ElementName";

				case "elementSymbol":
					return "ElementSymbol";

                // The message is GenericResources.InvalidParameterName formatted with an empty
                // argument array. The unknown name is passed as the exception's parameter name
                // rather than inside the message.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName,
                        new string[] { }
                        ),
                        dbParameter);
            }
        }

		#endregion
	}
}
