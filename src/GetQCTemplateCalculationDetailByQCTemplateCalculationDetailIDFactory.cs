/*
 * Maps one row of a stored-procedure result onto a new QCTemplateCalculationDetail, and builds the
 * command that selects such a row by its integer key. The selection factory names the procedure
 * GetQCTemplateCalculationDetailByQCTemplateCalculationDetailID and binds the key as its only
 * Int32 input. The entity factory then reads each column of the current row by name. The two
 * classes share no state, so the procedure's parameter name and column names must simply stay in
 * step with the strings used here.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetQCTemplateCalculationDetailByQCTemplateCalculationDetailIDFactory :
        IDomainObjectFactory<QCTemplateCalculationDetail>
    {
        /// <summary>
        /// Reads only the row the reader currently sits on and never calls Read, so the caller must
        /// have advanced the reader first. Columns are found by name, so their order in the result
        /// set does not matter, but a missing column makes GetOrdinal throw.
        /// </summary>
        public QCTemplateCalculationDetail Construct(IDataReader reader)
        {
            QCTemplateCalculationDetail qCTemplateCalculationDetail = new QCTemplateCalculationDetail();

            // Each column follows the same two steps: look up the ordinal, then skip the typed
            // getter when the value is DBNull, because the typed getters throw on DBNull. A null
            // column therefore leaves the property as the freshly constructed entity holds it.
            int ordOfAction = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(ordOfAction))
            {
                qCTemplateCalculationDetail.Action = reader.GetString(ordOfAction);
            }

            int ordOfActionDetail = reader.GetOrdinal("ActionDetail");
            if (!reader.IsDBNull(ordOfActionDetail))
            {
                qCTemplateCalculationDetail.ActionDetail = reader.GetString(ordOfActionDetail);
            }

            int ordOfCategory = reader.GetOrdinal("Category");
            if (!reader.IsDBNull(ordOfCategory))
            {
                qCTemplateCalculationDetail.Category = reader.GetString(ordOfCategory);
            }

            int ordOfCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordOfCreatedBy))
            {
                qCTemplateCalculationDetail.CreatedBy = reader.GetString(ordOfCreatedBy);
            }

            int ordOfCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordOfCreatedOn))
            {
                // GetDateTime does no conversion, so the CreatedOn column must come back as a
                // date-time type, not as text.
                qCTemplateCalculationDetail.CreatedOn = reader.GetDateTime(ordOfCreatedOn);
            }

            int ordOfElementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordOfElementSymbol))
            {
                qCTemplateCalculationDetail.ElementSymbol = reader.GetString(ordOfElementSymbol);
            }

            int ordOfFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordOfFlags))
            {
                // GetInt32 likewise expects a 32-bit integer column; a column of another numeric
                // type fails rather than being converted.
                qCTemplateCalculationDetail.Flags = reader.GetInt32(ordOfFlags);
            }

            int ordOfLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordOfLastUpdatedBy))
            {
                qCTemplateCalculationDetail.LastUpdatedBy = reader.GetString(ordOfLastUpdatedBy);
            }

            int ordOfLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordOfLastUpdatedOn))
            {
                qCTemplateCalculationDetail.LastUpdatedOn = reader.GetDateTime(ordOfLastUpdatedOn);
            }

            int ordOfParentID = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(ordOfParentID))
            {
                qCTemplateCalculationDetail.ParentID = reader.GetInt32(ordOfParentID);
            }

            int ordOfQCTemplateCalculationDetailID = reader.GetOrdinal("QCTemplateCalculationDetailID");
            if (!reader.IsDBNull(ordOfQCTemplateCalculationDetailID))
            {
                // Even the key is guarded, so a row with a null key still yields an entity, with
                // the key left at its starting value.
                qCTemplateCalculationDetail.QCTemplateCalculationDetailID = reader.GetInt32(ordOfQCTemplateCalculationDetailID);
            }

            int ordOfQCTemplateCalculationID = reader.GetOrdinal("QCTemplateCalculationID");
            if (!reader.IsDBNull(ordOfQCTemplateCalculationID))
            {
                qCTemplateCalculationDetail.QCTemplateCalculationID = reader.GetInt32(ordOfQCTemplateCalculationID);
            }

            int ordOfSampleCriteria = reader.GetOrdinal("SampleCriteria");
            if (!reader.IsDBNull(ordOfSampleCriteria))
            {
                qCTemplateCalculationDetail.SampleCriteria = reader.GetString(ordOfSampleCriteria);
            }

            int ordOfSequence = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(ordOfSequence))
            {
                qCTemplateCalculationDetail.Sequence = reader.GetInt32(ordOfSequence);
            }

            return qCTemplateCalculationDetail;
        }
    }

    internal sealed class GetQCTemplateCalculationDetailByQCTemplateCalculationDetailIDSelectionFactory :
        ISelectionFactory<int>
    {
        /// <summary>
        /// Binding is by parameter name, so the name passed to AddInParameter must match the
        /// procedure's declared parameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int qCTemplateCalculationDetailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetQCTemplateCalculationDetailByQCTemplateCalculationDetailID");
            db.AddInParameter(dbCommand, "qCTemplateCalculationDetailID", DbType.Int32, qCTemplateCalculationDetailID);

            return dbCommand;
        }

        /// <summary>
        /// Translates a procedure parameter name, such as one taken from a database error, into the
        /// name to report. The only known name is returned exactly as given. Any other string,
        /// including one that differs only in case, throws an ArgumentException whose message comes
        /// from GenericResources.InvalidParameterName and whose parameter name is the unknown
        /// string.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string mappedParameter;
            switch (dbParameter)
            {
                case "qCTemplateCalculationDetailID":
                    mappedParameter = "qCTemplateCalculationDetailID";
                    break;
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

            return mappedParameter;
        }
    }
}
