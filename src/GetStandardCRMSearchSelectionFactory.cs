/*
 * Builds the command for the paged StandardCRM search from a GetStandardCRMSearchIdentity, and
 * translates parameter names in validation errors raised by that procedure.
 * StandardCRMRepository.GetStandardCRMSearch creates both this factory and the identity and runs
 * the search through the inherited Find. When the call fails with a SqlException, it passes this
 * same factory to HandleSqlException as the name mapper.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardCRMSearchSelectionFactory : ISelectionFactory<GetStandardCRMSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<GetStandardCRMSearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetStandardCRMSearchIdentity domainObject)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetStandardCRMSearch");

            // Each identity property becomes one input parameter: the nullable ints as Int32 and
            // the text criteria as String. Values are passed as given, and nothing here supplies a
            // default page or page size.
            db.AddInParameter(selectCommand, "standardID", DbType.Int32, domainObject.StandardId);
            db.AddInParameter(selectCommand, "digestCode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(selectCommand, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(selectCommand, "locationID", DbType.Int32, domainObject.LocationID);

            return selectCommand;
        }

        #endregion

        #region IDbParameterNameToDomainPropertyMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Names are returned unchanged. Any name not listed throws ArgumentException, which
			// then escapes HandleSqlException in place of a RepositoryValidationException.
			switch(dbParameter)
		 	{
				case "standardID" : return "standardID";
				case "digestCode" : return "digestCode";
				case "elementSymbol" : return "elementSymbol";
				case "currentPage" : return "currentPage";
				case "pageSize" : return "pageSize";
				case "sortBy" : return "sortBy";
				default : throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,  GenericResources.InvalidParameterName), dbParameter);
			}
		}
		
		#endregion
	}
}
