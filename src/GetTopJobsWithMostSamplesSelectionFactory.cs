/*
 * Builds the command for the WIDGET_GetTopJobsWithMostSamples stored procedure, binding the
 * identity's DashboardWidgetUserID as a 64-bit parameter, and maps that parameter name back to a
 * property name.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetTopJobsWithMostSamplesSelectionFactory : ISelectionFactory<GetTopJobsWithMostSamplesIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<> Members

        public DbCommand ConstructSelectCommand(Database db, GetTopJobsWithMostSamplesIdentity getTopJobsWithMostSamplesIdentity)
        { 
            DbCommand _Command = db.GetStoredProcCommand("WIDGET_GetTopJobsWithMostSamples");

            // The identity object must not be null, since its property is read here. Its
            // DashboardWidgetUserID may be null, as the property type is Nullable<long>.
            db.AddInParameter(_Command, "dashboardWidgetUserID", DbType.Int64, getTopJobsWithMostSamplesIdentity.DashboardWidgetUserID);

            return _Command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Only dashboardWidgetUserID maps, to DashboardWidgetUserID. Other names throw with
			// the InvalidParameterName resource text as the message and the name as the parameter.
			switch (dbParameter)
			{
				case "dashboardWidgetUserID":
					{
						return "DashboardWidgetUserID";
					}																		
				default:
					{
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
        }

        #endregion                
    }
}
