/*
 * Builds the InsertPerformaElement stored procedure command from a PerformaElement, copies the ID
 * that the procedure assigns back onto the entity, and maps procedure parameter names to entity
 * property names. The repository's Add passes one instance of this class both as the insert
 * factory and, when a SqlException is caught, as the mapper. In that error path, the repository
 * splits a validation message at ':' and looks up the text before the first colon here. So every
 * parameter name added to the command needs a matching case in
 * MapDbParameterToBusinessEntityProperty. SetNewID reads an output parameter, so it only gives a
 * meaningful result after the command has been executed.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A command object for the InsertPerformaElement stored procedure.
    /// </summary>
    internal sealed class PerformaElementInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<PerformaElement>
    {
        #region IInsertFactory<PerformaElement> Members
        
        #region Constructors
        /// <summary>
        /// Creates an instance of a PerformaElementInsertFactory
        /// </summary>
        public PerformaElementInsertFactory()
            : base()
        {

        }
        #endregion

        /// <summary>
        /// Constructs the command that will insert the given business object into the repository.
        /// </summary>
        /// <param name="db">The database that will be used to create the command.</param>
        /// <param name="performaElement">The business object to be inserted into the repository.</param>
        /// <returns>A command that will insert the target business object into the repository.</returns>
        public DbCommand ConstructInsertCommand(Database db, PerformaElement performaElement)
        {
            // Each parameter name given below must match both a parameter of the procedure and a
            // case in the mapper at the end of this class.
            DbCommand cmd = db.GetStoredProcCommand("InsertPerformaElement");
            
            // Optional values all follow the same pattern. When the value is null, the parameter
            // is added with only its type and no value argument; otherwise the value is passed.
            // For example, Active null adds active with just DbType.Boolean, while Active true
            // adds active with true.
            if(performaElement.Active.HasValue == false)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, performaElement.Active);
            }
            
            if(performaElement.AllowNegatives.HasValue == false)
            {
                db.AddInParameter(cmd, "allowNegatives", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "allowNegatives", DbType.Boolean, performaElement.AllowNegatives);
            }
            
            // Strings are tested against null rather than HasValue. An empty string is not null,
            // so it takes the else branch and is sent as a value.
            if(performaElement.AnalysisCode == null)
            {
                db.AddInParameter(cmd, "analysisCode", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "analysisCode", DbType.String, performaElement.AnalysisCode);
            }
            
            if(performaElement.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, performaElement.CreatedBy);
            }
            
            // CreatedOn is added without a value when it has none. The command itself never fills
            // in a timestamp.
            if(performaElement.CreatedOn.HasValue == false)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, performaElement.CreatedOn);
            }

            // DetectionLimit is sent as a string, so whatever text the entity holds reaches the
            // procedure unchanged.
            if (performaElement.DetectionLimit == null)
            {
                db.AddInParameter(cmd, "detectionLimit", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "detectionLimit", DbType.String, performaElement.DetectionLimit);
            }

            if (performaElement.DigestCode == null)
            {
                db.AddInParameter(cmd, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "digestCode", DbType.String, performaElement.DigestCode);
            }            

            // ElementID is passed straight to AddInParameter with no null branch, unlike the
            // optional fields around it.
            db.AddInParameter(cmd, "elementID", DbType.Int32, performaElement.ElementID);

            if (performaElement.ElementName == null)
            {
                db.AddInParameter(cmd, "elementName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "elementName", DbType.String, performaElement.ElementName);
            }

            if (performaElement.ElementSymbol == null)
            {
                db.AddInParameter(cmd, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "elementSymbol", DbType.String, performaElement.ElementSymbol);
            }
            // EquationID and Flags use the same HasValue pattern as the other nullable numbers.
            if (performaElement.EquationID.HasValue == false)
            {
                db.AddInParameter(cmd, "equationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "equationID", DbType.Int32, performaElement.EquationID);
            }
            if (performaElement.Flags.HasValue == false)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, performaElement.Flags);
            }


            // Unlike in the update command, performaElementID is an output parameter here so the
            // procedure can return the new row's ID. SetNewID reads that value back by the same
            // name.
            db.AddOutParameter(cmd, "performaElementID", DbType.Int32, performaElement.PerformaElementID);
            
            // PerformaID is passed directly, with no null branch.
            db.AddInParameter(cmd, "performaID", DbType.Int32, performaElement.PerformaID);
            
            if(performaElement.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, performaElement.LastUpdatedBy);
            }
            
            // LastUpdatedOn follows the same rule as CreatedOn: it is added with no value when the
            // entity has none.
            if(performaElement.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, performaElement.LastUpdatedOn);
            }

            // LocationID is passed directly, with no null branch.
            db.AddInParameter(cmd, "locationID", DbType.Int32, performaElement.LocationID);
            
            if(performaElement.PrintWorkSheet.HasValue == false)
            {
                db.AddInParameter(cmd, "printWorkSheet", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "printWorkSheet", DbType.Boolean, performaElement.PrintWorkSheet);
            }

            // Reported is passed directly, with no null branch, whereas the neighbouring booleans
            // use the HasValue pattern.
            db.AddInParameter(cmd, "reported", DbType.Boolean, performaElement.Reported);
            
            if(performaElement.ReportOrder.HasValue == false)
            {
                db.AddInParameter(cmd, "reportOrder", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "reportOrder", DbType.Int32, performaElement.ReportOrder);
            }

            // ResultIncrement is sent as a string, like DetectionLimit.
            if (performaElement.ResultIncrement == null)
            {
                db.AddInParameter(cmd, "resultIncrement", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "resultIncrement", DbType.String, performaElement.ResultIncrement);
            }

            // SignificantFigure is added without a value when it has none. Zero is a value, so it
            // is sent.
            if(performaElement.SignificantFigure.HasValue == false)
            {
                db.AddInParameter(cmd, "significantFigure", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "significantFigure", DbType.Int32, performaElement.SignificantFigure);
            }

            // UnitID is passed directly, with no null branch.
            db.AddInParameter(cmd, "unitID", DbType.Int32, performaElement.UnitID);

            if (performaElement.WeightColumn == null)
            {
                db.AddInParameter(cmd, "weightColumn", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "weightColumn", DbType.String, performaElement.WeightColumn);
            }
            // The command is returned without being executed. The output value is only available
            // after the caller runs it.
            return cmd;
        }

        /// <summary>
        /// Performs an insert and assigns the newly created ID to the business entity.
        /// </summary>
        /// <param name="db">The database that will be used to create the command.</param>
        /// <param name="performaElement">The business object to be updated in the repository.</param>
        /// <param name="command">The command that was used to insert the business object into the repository.</param>
        public void SetNewID(Database db, DbCommand command, PerformaElement performaElement)
        {
            // Unboxes the output value with a cast to int. If the procedure leaves the parameter
            // null, the value is DBNull and the cast throws InvalidCastException before the entity
            // is changed.
            int newID = (int)db.GetParameterValue(command, "performaElementID");
            // Writes the new ID onto the same entity instance that was passed in, so the caller
            // sees it without a return value.
            performaElement.PerformaElementID = newID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the database parameter to the business entity property.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter.</param>
        /// <returns>The associated business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Translates a procedure parameter name, as reported in a validation error, into an
            // entity property name. The string switch is case-sensitive, so 'Active' would fall
            // through to the default rather than match 'active'.
            switch (dbParameter)
	        {
		        case "active":
                  return "Active";
                case "allowNegatives":
                  return "AllowNegatives";
                case "analysisCode":
                  return "AnalysisCode";
                case "createdBy":
                  return "CreatedBy";
                case "createdOn":
                  return "CreatedOn";
                case "detectionLimit":
                    return "DetectionLimit";
                case "digestCode":
                    return "DigestCode";
                case "elementID":
                    return "ElementID";
                case "elementName":
                    return "ElementName";
                case "elementSymbol":
                    return "ElementSymbol";
                case "equationID":
                    return "EquationID";
                case "flags":
                    return "Flags";
                // performaElementID has a case even though it is only an output in this command,
                // so an error that names it still maps to a property.
                case "performaElementID":
                  return "PerformaElementID";
                case "performaID":
                  return "PerformaID";
                case "lastUpdatedBy":
                  return "LastUpdatedBy";
                case "lastUpdatedOn":
                  return "LastUpdatedOn";
                case "locationID":
                  return "LocationID";
                case "printWorkSheet":
                  return "PrintWorkSheet";
                case "reported":
                  return "Reported";
                case "reportOrder":
                  return "ReportOrder";
                case "resultIncrement":
                    return "ResultIncrement";
                case "significantFigure":
                  return "SignificantFigure";
                case "unitID":
                    return "UnitID";
                case "weightColumn":
                    return "WeightColumn";
    	        default:
                    // An unknown name throws ArgumentException with the name itself as the
                    // message. In the repository's error handling, this exception escapes in place
                    // of the validation exception that would otherwise be thrown.
                    throw new ArgumentException(dbParameter);
	        }
		   
        }

        #endregion


    }

}
