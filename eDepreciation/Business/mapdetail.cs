/*
 * Keeps saved column-map rows, each linking a grid column index to a target field under a map
 * number; rows are added one at a time and loaded or deleted per map.
 */
using System;
using System.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;

namespace ALVERO.Briravel.Business
{
	public class mapdetail : ABusinessObject
	{

		public mapdetail():base()
		{
			this.TableName = "mapdetail";
			this.PrimaryKey = "detailnumber";
		}

        public bool NewMapField(String importToField, int ImportFromField, long mapNumber)
        {
            // NewRow must come first so the three fields fill a fresh row before SaveRow writes
            // it.
            NewRow();
            this.DataRow["mapNumber"] = mapNumber;
            this.DataRow["GridColumn"] = ImportFromField;
            this.DataRow["MapField"] = importToField;
            SaveRow();
            return true;
        }

        public DataSet openSavedMap(long mapNumber)
        {
            return GetDataSet("Select * from MapDetail WHERE MapNumber = " + mapNumber);
        }

        public void clearSavedFields(long mapNumber)
        {
            ExecScalar("DELETE FROM MapDetail WHERE mapNumber = " + mapNumber);
        }
    }
}
