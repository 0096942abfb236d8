/*
 * Holds the one optional value, a dashboard widget user ID, that the top-jobs selection factory
 * binds as its parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetTopJobsWithMostSamplesIdentity
    {
        public GetTopJobsWithMostSamplesIdentity(Nullable<long> dashboardWidgetUserID)
        {
            DashboardWidgetUserID = dashboardWidgetUserID;
        }

        #region Properties

        public Nullable<long> DashboardWidgetUserID { get; set; }

        #endregion
    }
}
