/*
 * Holds the department and location IDs that the selection factory sends as the two parameters of
 * GetLabSectionByDepartmentIDAndByLocationID.
 */
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetLabSectionByDepartmentIDAndByLocationIDIdentity
    {
        int departmentIDField;
        int locationIDField;

        /// <summary>
        /// The constructor takes department first and location second, the order
        /// LabSectionRepository passes them in.
        /// </summary>
        public GetLabSectionByDepartmentIDAndByLocationIDIdentity(int departmentIDField, int locationIDField)
        {
            this.departmentIDField = departmentIDField;
            this.locationIDField = locationIDField;
        }

        public int DepartmentID
        {
            get { return this.departmentIDField; }
            set { this.departmentIDField = value; }
        }

        public int LocationID
        {
            get { return this.locationIDField; }
            set { this.locationIDField = value; }
        }
    }
}
