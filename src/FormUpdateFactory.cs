/*
 * Builds the UpdateForm stored-procedure command, which sends every column of an existing Form
 * identified by its FormID. It also maps the procedure's parameter names back to Form property
 * names for error reporting. FormRepository.Save hands an instance to the base repository to build
 * the command, and to HandleSqlException as the name mapper. Unlike the insert factory, it
 * declares no output parameter, so nothing is read back after the update.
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
    // This class implements the IUpdateFactory interface. Each instance
    // of a class which implements IUpdateFactory is responsible for
    // producing a DbCommand object which will update the row of data which
    // the Form object's data corresponds to.
    internal class FormUpdateFactory : IUpdateFactory<Form>
    {

        public DbCommand ConstructUpdateCommand(Database db, Form form)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateForm");
            // The id comes first and is always supplied with whatever value FormID currently
            // holds; it tells the procedure which row to update.
            db.AddInParameter(cmd, "formID", DbType.Int32, form.FormID);

            // A null string uses the overload without a value, and a non-null one passes the text.
            // Desc, Extractor, ValidationFileType, CreatedBy and LastUpdatedBy follow the same
            // two-way choice.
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

            // These four integers and validationFile below have no null branch and are passed
            // straight through.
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

            db.AddInParameter(cmd, "validationFile", DbType.Binary, form.ValidationFile);

            if (form.ValidationFileType == null)
            {
                db.AddInParameter(cmd, "validationFileType", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "validationFileType", DbType.String, form.ValidationFileType);
            }

            // Flags, CreatedOn and LastUpdatedOn are checked with HasValue, and each sends either
            // no value or its boxed underlying value.
            if (!form.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, form.Flags);
            }

            // CreatedOn and CreatedBy are sent on every update, exactly as they stand on the
            // entity.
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

            return cmd;
        }

        /// <summary>
        /// Covers the same fifteen names the update command declares, including formID, matched
        /// case-sensitively; for example "statusID" gives "StatusID".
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
            // An unlisted name ends here as an ArgumentException, which escapes HandleSqlException
            // in place of the validation exception.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
