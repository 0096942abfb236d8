using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // This class implements the ISelectionFactory interface. Each instance
    // of a class which implements ISelectionFactory is responsible for
    // producing a DbCommand object which will select some entity or set of 
    // entities from the database given some identity object which uniquely 
    // identifies entities within the problem domain.
    internal sealed class GetFormTypeByFormTypeIDSelectionFactory : ISelectionFactory<int>
    {

        /// <summary>
        /// The parameter name "FormTypeID" must match the stored procedure's parameter, and the
        /// mapper below must use the same spelling.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int FormTypeID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetFormTypeByFormTypeID");
            db.AddInParameter(cmd, "FormTypeID", DbType.Int32, FormTypeID);
            return cmd;
        }

        /// <summary>
        /// Turns a parameter name reported by the database into the property name used in
        /// validation errors. Any name not listed throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "FormTypeID":
                    return "FormTypeID";
            }
            // The offending parameter name is passed as ArgumentException's paramName argument,
            // not as part of the message.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
