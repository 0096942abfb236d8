 namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;

    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed. Suppression is OK here.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
    internal class ProcessManyListEntryXMLFactory : IDomainObjectFactory<ListEntry>
    {
        /// <summary>
        /// Constructs the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>ListEntry.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public ListEntry Construct(IDataReader reader)
        {
            ListEntry listEntry = new ListEntry();

            int oListEntryIDIndex = reader.GetOrdinal("ListEntryID");
            if (!reader.IsDBNull(oListEntryIDIndex))
            {
                listEntry.ListEntryID = reader.GetInt32(oListEntryIDIndex);
            }

            int oListTypeIDIndex = reader.GetOrdinal("ListTypeID");
            if (!reader.IsDBNull(oListTypeIDIndex))
            {
                listEntry.ListTypeID = reader.GetInt32(oListTypeIDIndex);
            }

            int oLocationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(oLocationIDIndex))
            {
                listEntry.LocationID = reader.GetInt32(oLocationIDIndex);
            }

            int oDisplayValueIndex = reader.GetOrdinal("DisplayValue");
            if (!reader.IsDBNull(oDisplayValueIndex))
            {
                listEntry.DisplayValue = reader.GetString(oDisplayValueIndex);
            }

            int oStoreValueIndex = reader.GetOrdinal("StoreValue");
            if (!reader.IsDBNull(oStoreValueIndex))
            {
                listEntry.StoreValue = reader.GetString(oStoreValueIndex);
            }

            int oSequenceIndex = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(oSequenceIndex))
            {
                listEntry.Sequence = reader.GetInt32(oSequenceIndex);
            }

            int oLastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(oLastUpdatedOnIndex))
            {
                listEntry.LastUpdatedOn = reader.GetDateTime(oLastUpdatedOnIndex);
            }

            int oLastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(oLastUpdatedByIndex))
            {
                listEntry.LastUpdatedBy = reader.GetString(oLastUpdatedByIndex);
            }

            int oCreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(oCreatedOnIndex))
            {
                listEntry.CreatedOn = reader.GetDateTime(oCreatedOnIndex);
            }

            int oCreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(oCreatedByIndex))
            {
                listEntry.CreatedBy = reader.GetString(oCreatedByIndex);
            }

            int oFlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(oFlagsIndex))
            {
                listEntry.Flags = reader.GetInt32(oFlagsIndex);
            }

            int oDescriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(oDescriptionIndex))
            {
                listEntry.Description = reader.GetString(oDescriptionIndex);
            }

            int oParentIDIndex = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(oParentIDIndex))
            {
                listEntry.ParentID = reader.GetInt32(oParentIDIndex);
            }

            int oDivisionIDIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(oDivisionIDIndex))
            {
                listEntry.DivisionID = reader.GetInt16(oDivisionIDIndex);
            }

            int oOrdinalValueIndex = reader.GetOrdinal("OrdinalValue");
            if (!reader.IsDBNull(oOrdinalValueIndex))
            {
                listEntry.OrdinalValue = reader.GetInt32(oOrdinalValueIndex);
            }

            int oActionRequiredIndex = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(oActionRequiredIndex))
            {
                listEntry.ActionRequired = reader.GetString(oActionRequiredIndex);
            }

            return listEntry;
        }
    }
}
