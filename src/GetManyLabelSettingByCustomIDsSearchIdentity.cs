/*
 * Holds the inputs for a label-setting lookup in which the caller supplies the stored procedure
 * name, a list of IDs as one string, a field name, and optional filters on location, work type,
 * active state and flags. GetManyLabelSettingByCustomIDsSelectionFactory turns these values into a
 * command.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetManyLabelSettingByCustomIDsSearchIdentity
    {
        /// <summary>
        /// Only the first three arguments are required; the four filters default to null when left
        /// out. No value is checked.
        /// </summary>
        public GetManyLabelSettingByCustomIDsSearchIdentity(string strStoredProcedureBame, string strXMLIDS, string strFieldName, int? locationID = null, int? workTypeID = null, bool? isActive = null, int? flags = null)
        {
            this.StoredProcName = strStoredProcedureBame;
            this.XMLIDS = strXMLIDS;
            this.FieldName = strFieldName;
            this.LocationID = locationID;
            this.WorkTypeID = workTypeID;
            this.IsActive = isActive;
            this.Flags = flags;
        }

        /// <summary>
        /// Names the procedure that will run, so this one identity type can drive any procedure
        /// that accepts the same parameter list.
        /// </summary>
        public string StoredProcName
        {
            get;
            set;
        }
        public string XMLIDS
        {
            get;
            set;
        }
        public string FieldName
        {
            get;
            set;
        }
        public int? LocationID
        {
            get;
            set;
        }
        public int? WorkTypeID
        {
            get;
            set;
        }
        public bool? IsActive
        {
            get;
            set;
        }
        public int? Flags
        {
            get;
            set;
        }
    }
}
