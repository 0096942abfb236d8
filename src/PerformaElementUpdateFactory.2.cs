/*
 * Builds the UpdatePerformaElement stored-procedure call, which sends every field of a
 * PerformaElement to the database. It also maps the procedure's parameter names back to property
 * names for error reporting. ConstructUpdateCommand adds one input parameter per property, 24 in
 * all. MapDbParameterToBusinessEntityProperty translates exactly those 24 names. Nullable
 * properties go through a null check, while the ids, Reported and UnitID are sent as they are.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{  
	/// <summary>
	/// It holds no fields, so one instance can build any number of update commands.
	/// </summary>
	internal class PerformaElementUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<PerformaElement> 
	{ 
		public PerformaElementUpdateFactory() 
		{ 
		}

		/// <summary>
		/// Every property is sent on each call, CreatedBy and CreatedOn included. A property left
		/// null on the object therefore reaches the procedure as a parameter without a value rather
		/// than being skipped.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, PerformaElement performaElement) 
		{ 
			DbCommand command = db.GetStoredProcCommand("UpdatePerformaElement");
                        // For null, the parameter is added with its type but no value. The
                        // procedure's parameter list stays complete however many fields are empty.
                        if (performaElement.Active == null) 
			{ 
				db.AddInParameter(command, "active", DbType.Boolean);
			} 
			else 
			{ 
				db.AddInParameter(command, "active", DbType.Boolean, performaElement.Active);
			}
                        if (performaElement.AllowNegatives == null) 
			{ 
				db.AddInParameter(command, "allowNegatives", DbType.Boolean);
			} 
			else 
			{ 
				db.AddInParameter(command, "allowNegatives", DbType.Boolean, performaElement.AllowNegatives);
			}
                        if (performaElement.AnalysisCode == null) 
			{ 
				db.AddInParameter(command, "analysisCode", DbType.String);
			} 
			else 
			{ 
				db.AddInParameter(command, "analysisCode", DbType.String, performaElement.AnalysisCode);
			}
                        if (performaElement.CreatedBy == null) 
			{ 
				db.AddInParameter(command, "createdBy", DbType.String);
			} 
			else 
			{ 
				db.AddInParameter(command, "createdBy", DbType.String, performaElement.CreatedBy);
			}
                        if (performaElement.CreatedOn == null) 
			{ 
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			} 
			else 
			{ 
				db.AddInParameter(command, "createdOn", DbType.DateTime, performaElement.CreatedOn);
			}
                        if (performaElement.DetectionLimit == null) 
			{ 
				db.AddInParameter(command, "detectionLimit", DbType.String);
			} 
			else 
			{ 
				// DetectionLimit, and ResultIncrement further down, go as strings rather than
				// numbers, so their text reaches the procedure unconverted.
				db.AddInParameter(command, "detectionLimit", DbType.String, performaElement.DetectionLimit);
			}
                        if (performaElement.DigestCode == null) 
			{ 
				db.AddInParameter(command, "digestCode", DbType.String);
			} 
			else 
			{ 
				db.AddInParameter(command, "digestCode", DbType.String, performaElement.DigestCode);
			}
			// ElementID is added with no null check, as are PerformaElementID, PerformaID,
			// LocationID, Reported and UnitID below.
			db.AddInParameter(command, "elementID", DbType.Int32, performaElement.ElementID);
                        if (performaElement.ElementName == null) 
			{ 
				db.AddInParameter(command, "elementName", DbType.String);
			} 
			else 
			{ 
				db.AddInParameter(command, "elementName", DbType.String, performaElement.ElementName);
			}
                        if (performaElement.ElementSymbol == null) 
			{ 
				db.AddInParameter(command, "elementSymbol", DbType.String);
			} 
			else 
			{ 
				db.AddInParameter(command, "elementSymbol", DbType.String, performaElement.ElementSymbol);
			}
                        if (performaElement.EquationID == null) 
			{ 
				db.AddInParameter(command, "equationID", DbType.Int32);
			} 
			else 
			{ 
				db.AddInParameter(command, "equationID", DbType.Int32, performaElement.EquationID);
			}
                        if (performaElement.Flags == null) 
			{ 
				db.AddInParameter(command, "flags", DbType.Int32);
			} 
			else 
			{ 
				// Flags is passed as a raw integer. No bits are built or checked here.
				db.AddInParameter(command, "flags", DbType.Int32, performaElement.Flags);
			}
			db.AddInParameter(command, "performaElementID", DbType.Int32, performaElement.PerformaElementID);
			db.AddInParameter(command, "performaID", DbType.Int32, performaElement.PerformaID);
                        if (performaElement.LastUpdatedBy == null) 
			{ 
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			} 
			else 
			{ 
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, performaElement.LastUpdatedBy);
			}
                        if (performaElement.LastUpdatedOn == null) 
			{ 
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			} 
			else 
			{ 
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, performaElement.LastUpdatedOn);
			}
			db.AddInParameter(command, "locationID", DbType.Int32, performaElement.LocationID);
                        if (performaElement.PrintWorkSheet == null) 
			{ 
				db.AddInParameter(command, "printWorkSheet", DbType.Boolean);
			} 
			else 
			{ 
				db.AddInParameter(command, "printWorkSheet", DbType.Boolean, performaElement.PrintWorkSheet);
			}
			// Reported is sent directly. The other Boolean fields (Active, AllowNegatives and
			// PrintWorkSheet) are null-checked.
			db.AddInParameter(command, "reported", DbType.Boolean, performaElement.Reported);
                        if (performaElement.ReportOrder == null) 
			{ 
				db.AddInParameter(command, "reportOrder", DbType.Int32);
			} 
			else 
			{ 
				db.AddInParameter(command, "reportOrder", DbType.Int32, performaElement.ReportOrder);
			}
                        if (performaElement.ResultIncrement == null) 
			{ 
				db.AddInParameter(command, "resultIncrement", DbType.String);
			} 
			else 
			{ 
				db.AddInParameter(command, "resultIncrement", DbType.String, performaElement.ResultIncrement);
			}
                        if (performaElement.SignificantFigure == null) 
			{ 
				db.AddInParameter(command, "significantFigure", DbType.Int32);
			} 
			else 
			{ 
				db.AddInParameter(command, "significantFigure", DbType.Int32, performaElement.SignificantFigure);
			}
			db.AddInParameter(command, "unitID", DbType.Int32, performaElement.UnitID);
                        if (performaElement.WeightColumn == null) 
			{ 
				db.AddInParameter(command, "weightColumn", DbType.String);
			} 
			else 
			{ 
				db.AddInParameter(command, "weightColumn", DbType.String, performaElement.WeightColumn);
			}
			// No output parameter is declared, so nothing is read back onto the object after the
			// update.
			return command; 
		} 
			
	
		/// <summary>
		/// Each of the 24 names maps to its property by capitalising the first letter, for example
		/// "significantFigure" to "SignificantFigure".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter) 
		{ 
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
					// Unknown names throw ArgumentException with the name itself as the message.
					// The job-to-oven mappers instead use GenericResources.InvalidParameterName.
					throw new ArgumentException(dbParameter);
			}
		} 
	} 
} 
