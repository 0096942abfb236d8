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
    internal sealed class GetFormByFormIDSelectionFactory : ISelectionFactory<int>
    {

        /// <summary>
        /// The parameter name must match both the procedure and the mapper's "FormID" case.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int FormID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetFormByFormID");
            db.AddInParameter(cmd, "FormID", DbType.Int32, FormID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "FormID":
                    return "FormID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
