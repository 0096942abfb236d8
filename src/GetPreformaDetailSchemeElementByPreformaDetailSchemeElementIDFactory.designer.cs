using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    
    internal sealed class GetPreformaDetailSchemeElementByPreformaDetailSchemeElementIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement>
    {
        public BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement preformaDetailSchemeElement = new BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement();
            
            int ordinalPreformaDetailSchemeElementID = reader.GetOrdinal("PreformaDetailSchemeElementID");
            if (!reader.IsDBNull(ordinalPreformaDetailSchemeElementID))
            {
                preformaDetailSchemeElement.PreformaDetailSchemeElementID = reader.GetInt32(ordinalPreformaDetailSchemeElementID);
            }
            int ordinalSchemeID = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ordinalSchemeID))
            {
                preformaDetailSchemeElement.SchemeID = reader.GetInt32(ordinalSchemeID);
            }
            int ordinalPreformedheaderID = reader.GetOrdinal("PreformedheaderID");
            if (!reader.IsDBNull(ordinalPreformedheaderID))
            {
                preformaDetailSchemeElement.PreformedheaderID = reader.GetInt32(ordinalPreformedheaderID);
            }
            int ordinalSpecType = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(ordinalSpecType))
            {
                preformaDetailSchemeElement.SpecType = reader.GetString(ordinalSpecType);
            }
            int ordinalElementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinalElementSymbol))
            {
                preformaDetailSchemeElement.ElementSymbol = reader.GetString(ordinalElementSymbol);
            }
            int ordinalDetectionLimit = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(ordinalDetectionLimit))
            {
                preformaDetailSchemeElement.DetectionLimit = reader.GetString(ordinalDetectionLimit);
            }
            int ordinalResultIncrement = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinalResultIncrement))
            {
                preformaDetailSchemeElement.ResultIncrement = reader.GetString(ordinalResultIncrement);
            }
            int ordinalSignificantFigure = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinalSignificantFigure))
            {
                preformaDetailSchemeElement.SignificantFigure = reader.GetInt32(ordinalSignificantFigure);
            }
            int ordinalUnitID = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(ordinalUnitID))
            {
                preformaDetailSchemeElement.UnitID = reader.GetInt32(ordinalUnitID);
            }
            int ordinalReportedName = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinalReportedName))
            {
                preformaDetailSchemeElement.ReportedName = reader.GetString(ordinalReportedName);
            }
            int ordinalReported = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(ordinalReported))
            {
                preformaDetailSchemeElement.Reported = reader.GetBoolean(ordinalReported);
            }
            int ordinalRepUnitID = reader.GetOrdinal("RepUnitID");
            if (!reader.IsDBNull(ordinalRepUnitID))
            {
                preformaDetailSchemeElement.RepUnitID = reader.GetInt32(ordinalRepUnitID);
            }
            int ordinalDisplayFormat = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(ordinalDisplayFormat))
            {
                preformaDetailSchemeElement.DisplayFormat = reader.GetString(ordinalDisplayFormat);
            }
            int ordinalReportedFormat = reader.GetOrdinal("ReportedFormat");
            if (!reader.IsDBNull(ordinalReportedFormat))
            {
                preformaDetailSchemeElement.ReportedFormat = reader.GetString(ordinalReportedFormat);
            }
            int ordinalMinDL = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(ordinalMinDL))
            {
                preformaDetailSchemeElement.MinDL = reader.GetString(ordinalMinDL);
            }
            int ordinalMinDLDisplay = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(ordinalMinDLDisplay))
            {
                preformaDetailSchemeElement.MinDLDisplay = reader.GetString(ordinalMinDLDisplay);
            }
            int ordinalMaxDL = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(ordinalMaxDL))
            {
                preformaDetailSchemeElement.MaxDL = reader.GetString(ordinalMaxDL);
            }
            int ordinalMaxDLDisplay = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(ordinalMaxDLDisplay))
            {
                preformaDetailSchemeElement.MaxDLDisplay = reader.GetString(ordinalMaxDLDisplay);
            }
            int ordinalIsRemoved = reader.GetOrdinal("IsRemoved");
            if (!reader.IsDBNull(ordinalIsRemoved))
            {
                preformaDetailSchemeElement.IsRemoved = reader.GetBoolean(ordinalIsRemoved);
            }
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                preformaDetailSchemeElement.Flags = reader.GetInt32(ordinalFlags);
            }
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                preformaDetailSchemeElement.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                preformaDetailSchemeElement.CreatedBy = reader.GetString(ordinalCreatedBy);
            }
            int ordinalModifiedOn = reader.GetOrdinal("ModifiedOn");
            if (!reader.IsDBNull(ordinalModifiedOn))
            {
                preformaDetailSchemeElement.ModifiedOn = reader.GetDateTime(ordinalModifiedOn);
            }
            int ordinalModifiedBy = reader.GetOrdinal("ModifiedBy");
            if (!reader.IsDBNull(ordinalModifiedBy))
            {
                preformaDetailSchemeElement.ModifiedBy = reader.GetString(ordinalModifiedBy);
            }
            
            return preformaDetailSchemeElement;
        }
    }
}
