using System.Data;

namespace AccessUtils
{
    public class AccessUtils
    {
        /**
         * Tabela vazia das digitais lidas de um equipamento, com os templates em texto
         * */
        public static DataTable GenerateFingerStrTable()
        {
            // Columns are typed: rows need ints for both numbers, and text rather than bytes for
            // Template.
            DataTable table = new DataTable();
            table.Columns.Add("EnrollNumber", typeof(int));
            table.Columns.Add("BackupNumber", typeof(int));
            table.Columns.Add("Template", typeof(string));
            return table;
        }
    }
}
