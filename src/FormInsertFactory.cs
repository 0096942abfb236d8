/*
 * Builds the stored-procedure command that inserts a Form and reads back the id the database
 * assigns. ConstructInsertCommand copies each entity property into an input parameter of
 * InsertForm and declares an output parameter for the new id. Once that command has run, SetNewID
 * copies the output value onto the same Form. MapDbParameterToBusinessEntityProperty turns a
 * procedure parameter name back into the matching Form property name, which FormRepository uses
 * when it turns a database validation error into RepositoryValidationException.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // This class implements the IInsertFactory interface. Instances of 
    // IInsertFactory are used to generate a DbCommand object which can insert 
    // a new Form into the database.
    internal sealed class FormInsertFactory : IInsertFactory<Form>
    {

        public DbCommand ConstructInsertCommand(Database db, Form form)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertForm");

            // Reference-typed properties choose between two overloads. When the property is null,
            // the parameter is declared with only its type and no value; otherwise the property's
            // value is supplied. Desc, Extractor, ValidationFileType, CreatedBy and LastUpdatedBy
            // follow the same pattern.
            if (form.FormName == null)
            {
                db.AddInParameter(cmd, "formName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "formName", DbType.String, form.FormName);
            }

            if (form.Desc == null)
            {
                db.AddInParameter(cmd, "desc", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "desc", DbType.String, form.Desc);
            }

            // The four integer fields below have no null branch and are passed as they are.
            db.AddInParameter(cmd, "formTypeID", DbType.Int32, form.FormTypeID);

            db.AddInParameter(cmd, "formSubTypeID", DbType.Int32, form.FormSubTypeID);

            db.AddInParameter(cmd, "version", DbType.Int32, form.Version);

            db.AddInParameter(cmd, "statusID", DbType.Int32, form.StatusID);

            if (form.Extractor == null)
            {
                db.AddInParameter(cmd, "extractor", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "extractor", DbType.String, form.Extractor);
            }

            // ValidationFile has no null branch either, so the byte array, or null, goes straight
            // into the parameter value.
            db.AddInParameter(cmd, "validationFile", DbType.Binary, form.ValidationFile);

            if (form.ValidationFileType == null)
            {
                db.AddInParameter(cmd, "validationFileType", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "validationFileType", DbType.String, form.ValidationFileType);
            }

            // Nullable value types are tested with HasValue rather than compared with null; when a
            // value is set, the boxed int is passed.
            if (!form.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, form.Flags);
            }

            if (!form.CreatedOn.HasValue)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, form.CreatedOn);
            }

            if (form.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, form.CreatedBy);
            }

            if (!form.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, form.LastUpdatedOn);
            }

            if (form.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, form.LastUpdatedBy);
            }

            // This output parameter receives the new id, and 4 is the size in bytes of an Int32.
            // SetNewID reads the command's output value, so the parameter has to be declared here.
            db.AddOutParameter(cmd, "formID", DbType.Int32, 4);
            return cmd;
        }

        /// <summary>
        /// Reads the output parameter of the given command, so it yields the assigned id only after
        /// that command has been executed. The result overwrites any FormID already on the entity.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Form form)
        {
            // retrieve the new Form id assigned by the database.
            int formID = (int)(db.GetParameterValue(command, "FormID"));
            form.FormID = formID;
        }

        /// <summary>
        /// Maps a procedure parameter name to a Form property, matching case-sensitively; for
        /// example "validationFileType" gives "ValidationFileType". The switch must list every
        /// parameter ConstructInsertCommand adds, or a validation error naming that parameter
        /// surfaces as an ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "formID":
                    return "FormID";
                case "formName":
                    return "FormName";
                case "desc":
                    return "Desc";
                case "formTypeID":
                    return "FormTypeID";
                case "formSubTypeID":
                    return "FormSubTypeID";
                case "version":
                    return "Version";
                case "statusID":
                    return "StatusID";
                case "extractor":
                    return "Extractor";
                case "validationFile":
                    return "ValidationFile";
                case "validationFileType":
                    return "ValidationFileType";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
            }
            // Any unlisted name ends here, including a different casing such as "FormName". The
            // name becomes the exception's parameter name and the resource text its message.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
