using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identity class for GetWidgetQueryFiltersByWidgetIDWithData
    /// </summary>
    internal class GetWidgetQueryFiltersByWidgetIDWithDataIdentity
    {
        /// <summary>
        /// "Initializes a new instance of the GetWidgetQueryFiltersByWidgetIDWithDataIdentity class"
        /// </summary>
        public GetWidgetQueryFiltersByWidgetIDWithDataIdentity(
			Int32 widgetID
			, String userName
			, String businessUnitCode)
        {
			// The values are stored as given; a null user name or business unit code is not
			// checked here.
			WidgetID = widgetID;
			UserName = userName;
			BusinessUnitCode = businessUnitCode;
		}
		
		/// <summary>
		/// Auto-Property field
		/// </summary>
        public Int32 WidgetID { get; set; }

       	/// <summary>
		/// Auto-Property field
		/// </summary>
        public String UserName { get; set; }

       	/// <summary>
		/// Auto-Property field
		/// </summary>
        public String BusinessUnitCode { get; set; }
	}
}
