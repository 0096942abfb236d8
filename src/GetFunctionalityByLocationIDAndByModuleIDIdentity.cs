/*
 * Carries the location and module IDs into
 * GetFunctionalityByLocationIDAndByModuleIDSelectionFactory, which reads both properties when it
 * builds the command.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using BusinessEntities;
    #endregion

    internal class GetFunctionalityByLocationIDAndByModuleIDIdentity
    {
        private int locationIDField;
        private int moduleIDField;

        /// <summary>
        /// Both values can still be changed through the setters after construction, up until the
        /// command is built.
        /// </summary>
        public GetFunctionalityByLocationIDAndByModuleIDIdentity(int locationIDField, int moduleIDField)
        {
            this.locationIDField = locationIDField;
            this.moduleIDField = moduleIDField;
        }

        public int LocationID
        {
            get { return locationIDField; }
            set { locationIDField = value; }
        }

        public int ModuleID
        {
            get { return moduleIDField; }
            set { moduleIDField = value; }
        }

    }
}
