/*
 * Provides three factories for QCTemplateCalculationDetail: a row-to-entity mapper, a select-all
 * command with no parameters, and an insert command. The insert factory binds every property of
 * the entity as an input of InsertQCTemplateCalculationDetail, except the entity's own key, which
 * is registered as an output parameter. After the command has run, SetNewID must be called with
 * that same command to copy the generated key back into the entity. Each command factory also maps
 * procedure parameter names to property names, so database validation errors can name a property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class GetAllFromQCTemplateCalculationDetailFactory :
        IDomainObjectFactory<QCTemplateCalculationDetail>
    {
        /// <summary>
        /// Fills a new entity from the reader's current row without advancing the reader. Columns
        /// are looked up by name, so their order is free, but all fourteen must be present.
        /// </summary>
        public QCTemplateCalculationDetail Construct(IDataReader reader)
        {
            QCTemplateCalculationDetail qCTemplateCalculationDetail = new QCTemplateCalculationDetail();

            // The DBNull check guards the typed getter, which would throw on a null column; a null
            // column just leaves the property unset.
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
                // Date columns are read with GetDateTime and integer columns with GetInt32.
                // Neither converts, so the procedure's column types must match exactly.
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
                // A null key still produces an entity, with its key left unset.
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

    internal sealed class GetAllFromQCTemplateCalculationDetailSelectionFactory :
        ISelectionFactory<NullableIdentity>
    {
        /// <summary>
        /// The identity argument is ignored: the command calls
        /// GetAllFromQCTemplateCalculationDetail with no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromQCTemplateCalculationDetail");
        }

        /// <summary>
        /// Every name throws, as this command has no parameters that could be reported. The message
        /// comes from GenericResources.InvalidParameterName, and the name becomes the exception's
        /// parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }

    internal sealed class QCTemplateCalculationDetailInsertFactory :
        IInsertFactory<QCTemplateCalculationDetail>
    {
        /// <summary>
        /// Parameters are added in alphabetical order of name. Each is added with the property's
        /// value or, when the property is null, through the overload that takes no value. The
        /// procedure therefore always receives the same fourteen parameters: twelve optional
        /// inputs, the unconditional QCTemplateCalculationID input and the key as an output.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, QCTemplateCalculationDetail qCTemplateCalculationDetail)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertQCTemplateCalculationDetail");

            // Adding the parameter in both branches keeps the set of parameter names fixed, no
            // matter which properties are null.
            if (qCTemplateCalculationDetail.Action == null)
            {
                db.AddInParameter(dbCommand, "action", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "action", DbType.String, qCTemplateCalculationDetail.Action);
            }

            if (qCTemplateCalculationDetail.ActionDetail == null)
            {
                db.AddInParameter(dbCommand, "actionDetail", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "actionDetail", DbType.String, qCTemplateCalculationDetail.ActionDetail);
            }

            if (qCTemplateCalculationDetail.Category == null)
            {
                db.AddInParameter(dbCommand, "category", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "category", DbType.String, qCTemplateCalculationDetail.Category);
            }

            if (qCTemplateCalculationDetail.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, qCTemplateCalculationDetail.CreatedBy);
            }

            if (qCTemplateCalculationDetail.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, qCTemplateCalculationDetail.CreatedOn);
            }

            if (qCTemplateCalculationDetail.ElementSymbol == null)
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "elementSymbol", DbType.String, qCTemplateCalculationDetail.ElementSymbol);
            }

            if (qCTemplateCalculationDetail.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                // A non-null int? is boxed as its underlying int.
                db.AddInParameter(dbCommand, "flags", DbType.Int32, qCTemplateCalculationDetail.Flags);
            }

            if (qCTemplateCalculationDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, qCTemplateCalculationDetail.LastUpdatedBy);
            }

            if (qCTemplateCalculationDetail.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, qCTemplateCalculationDetail.LastUpdatedOn);
            }

            if (qCTemplateCalculationDetail.ParentID == null)
            {
                db.AddInParameter(dbCommand, "parentID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "parentID", DbType.Int32, qCTemplateCalculationDetail.ParentID);
            }

            // The key is declared as an output so the procedure can report the key it assigns;
            // SetNewID reads it back under this same name.
            db.AddOutParameter(dbCommand, "qCTemplateCalculationDetailID", DbType.Int32, qCTemplateCalculationDetail.QCTemplateCalculationDetailID);
            // QCTemplateCalculationID is bound without a null check, unlike the optional
            // properties around it.
            db.AddInParameter(dbCommand, "qCTemplateCalculationID", DbType.Int32, qCTemplateCalculationDetail.QCTemplateCalculationID);

            if (qCTemplateCalculationDetail.SampleCriteria == null)
            {
                db.AddInParameter(dbCommand, "sampleCriteria", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleCriteria", DbType.String, qCTemplateCalculationDetail.SampleCriteria);
            }

            if (qCTemplateCalculationDetail.Sequence == null)
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int32, qCTemplateCalculationDetail.Sequence);
            }

            return dbCommand;
        }

        /// <summary>
        /// Copies the key the procedure wrote to its output parameter into the entity. It must run
        /// after the command has executed, and it must receive the command that
        /// ConstructInsertCommand returned. If the procedure sets the output to 42, the entity's
        /// QCTemplateCalculationDetailID becomes 42. The direct cast to int requires the output to
        /// hold an integer; a DBNull output makes the cast throw.
        /// </summary>
        public void SetNewID(
            Database db,
            DbCommand command,
            QCTemplateCalculationDetail qCTemplateCalculationDetail)
        {
            int qCTemplateCalculationDetailID = (int)db.GetParameterValue(command, "qCTemplateCalculationDetailID");
            qCTemplateCalculationDetail.QCTemplateCalculationDetailID = qCTemplateCalculationDetailID;
        }

        /// <summary>
        /// Maps each of the thirteen input parameter names to its property by capitalizing the
        /// first letter; for example, 'parentID' gives 'ParentID'. The output key has no entry, so
        /// an error naming it throws. Matching is case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string mappedParameter;
            switch (dbParameter)
            {
                case "action":
                    mappedParameter = "Action";
                    break;
                case "actionDetail":
                    mappedParameter = "ActionDetail";
                    break;
                case "category":
                    mappedParameter = "Category";
                    break;
                case "createdBy":
                    mappedParameter = "CreatedBy";
                    break;
                case "createdOn":
                    mappedParameter = "CreatedOn";
                    break;
                case "elementSymbol":
                    mappedParameter = "ElementSymbol";
                    break;
                case "flags":
                    mappedParameter = "Flags";
                    break;
                case "lastUpdatedBy":
                    mappedParameter = "LastUpdatedBy";
                    break;
                case "lastUpdatedOn":
                    mappedParameter = "LastUpdatedOn";
                    break;
                case "parentID":
                    mappedParameter = "ParentID";
                    break;
                case "qCTemplateCalculationID":
                    mappedParameter = "QCTemplateCalculationID";
                    break;
                case "sampleCriteria":
                    mappedParameter = "SampleCriteria";
                    break;
                case "sequence":
                    mappedParameter = "Sequence";
                    break;
                default:
                    // The unknown name becomes the ArgumentException's parameter name, with the
                    // resource text as its message.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

            return mappedParameter;
        }
    }
}
