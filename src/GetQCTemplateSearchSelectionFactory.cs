/*
 * Prepares the GetQCTemplateSearch command from a GetQCTemplateSearchIdentity and translates the
 * procedure's parameter names back into QCTemplate property names. The repository's
 * GetQCTemplateSearch builds the identity and passes this factory to the base Find. When a
 * SqlException carries a validation error, it hands the same factory to HandleSqlException, which
 * splits the message on ':' and looks up the part before it here.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetQCTemplateSearchSelectionFactory : ISelectionFactory<GetQCTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        /// <summary>
        /// Nine filter parameters are added, each passed straight from the identity with no null
        /// branch, unlike the insert and update factories, which add a value-less parameter when a
        /// value is null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetQCTemplateSearchIdentity domainObject)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetQCTemplateSearch");
            
            db.AddInParameter(selectCommand, "qCTemplateID", System.Data.DbType.Int32, 
                domainObject.QCTemplateID);

            db.AddInParameter(selectCommand, "locationID", System.Data.DbType.Int32, 
                domainObject.LocationID);

            db.AddInParameter(selectCommand, "qCTemplateName", System.Data.DbType.String, 
                domainObject.QCTemplateName);

            db.AddInParameter(selectCommand, "qCTemplateDescription", System.Data.DbType.String, 
                domainObject.QCTemplateDescription);

            db.AddInParameter(selectCommand, "digestCodes", System.Data.DbType.String, 
                domainObject.DigestCodes);

            db.AddInParameter(selectCommand, "analysisCodes", System.Data.DbType.String, 
                domainObject.AnalysisCodes);

            db.AddInParameter(selectCommand, "blank1STDCode", System.Data.DbType.String, 
                domainObject.Blank1STDCode);

            // Boxing a null Nullable<bool> gives a null reference, so an unset Active reaches the
            // command as null rather than false.
            db.AddInParameter(selectCommand, "active", System.Data.DbType.Boolean, 
                domainObject.Active);

            db.AddInParameter(selectCommand, "flags", System.Data.DbType.Int32, 
                domainObject.Flags);
            return selectCommand;
        }

        /// <summary>
        /// Example: a validation message 'digestCodes:invalid' splits to 'digestCodes', which
        /// returns 'DigestCodes'. Any name outside the nine added above, including one that differs
        /// only in casing, throws ArgumentException, because the comparisons are ordinal.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This method returns the property name mapped to the specified 
            // database parameter. If a database parameter name
            // does not match, an exception is thrown.
            if (dbParameter == "qCTemplateID")
            {
                return "QCTemplateID";
            }
            
            if (dbParameter == "locationID")
            {
                return "LocationID";
            }
            
            if (dbParameter == "qCTemplateName")
            {
                return "QCTemplateName";
            }
            
            if (dbParameter == "qCTemplateDescription")
            {
                return "QCTemplateDescription";
            }
            
            if (dbParameter == "digestCodes")
            {
                return "DigestCodes";
            }
            
            if (dbParameter == "analysisCodes")
            {
                return "AnalysisCodes";
            }
            
            if (dbParameter == "blank1STDCode")
            {
                return "Blank1STDCode";
            }
            
            if (dbParameter == "active")
            {
                return "Active";
            }
            
            if (dbParameter == "flags")
            {
                return "Flags";
            }
            
            // The unmatched name becomes the exception's parameter name, and the message comes
            // from the InvalidParameterName resource.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, 
                GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
