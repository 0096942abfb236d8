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
    internal sealed class GetListTypeByListTypeIDFactory : IDomainObjectFactory<ListType>
    {
        /// <summary>
        /// Constructs the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>ListType.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public ListType Construct(IDataReader reader)
        {
            ListType listType = new ListType();

            int oCreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(oCreatedByIndex))
            {
                listType.CreatedBy = reader.GetString(oCreatedByIndex);
            }

            int oCreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(oCreatedOnIndex))
            {
                listType.CreatedOn = reader.GetDateTime(oCreatedOnIndex);
            }

            int oFlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(oFlagsIndex))
            {
                listType.Flags = reader.GetInt32(oFlagsIndex);
            }

            int oLastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(oLastUpdatedByIndex))
            {
                listType.LastUpdatedBy = reader.GetString(oLastUpdatedByIndex);
            }

            int oLastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(oLastUpdatedOnIndex))
            {
                listType.LastUpdatedOn = reader.GetDateTime(oLastUpdatedOnIndex);
            }

            int oListTypeIDIndex = reader.GetOrdinal("ListTypeID");
            if (!reader.IsDBNull(oListTypeIDIndex))
            {
                listType.ListTypeID = reader.GetInt32(oListTypeIDIndex);
            }

            int oListTypeNameIndex = reader.GetOrdinal("ListTypeName");
            if (!reader.IsDBNull(oListTypeNameIndex))
            {
                listType.ListTypeName = reader.GetString(oListTypeNameIndex);
            }

            int oLocationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(oLocationIDIndex))
            {
                listType.LocationID = reader.GetInt32(oLocationIDIndex);
            }

            int oDivisionIDIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(oDivisionIDIndex))
            {
                listType.DivisionID = reader.GetInt16(oDivisionIDIndex);
            }

            int oDataTypeIndex = reader.GetOrdinal("DataType");
            if (!reader.IsDBNull(oDataTypeIndex))
            {
                listType.DataType = reader.GetInt32(oDataTypeIndex);
            }

            return listType;
        }
    }
}
