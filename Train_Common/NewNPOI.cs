using System.Data;
using System.IO;
using System.Web;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Train_Common
{
    public static class NewNPOI
    {
        /// <summary>
        /// Sends the table to the browser as an Excel (.xls) download named fileName: a header row
        /// of the column names, then one row a data row. Ends the response.
        /// </summary>
        public static void ExportDataTableToExcel(DataTable dt, string fileName, string sheetName)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(sheetName);
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < dt.Columns.Count; c++)
            {
                header.CreateCell(c).SetCellValue(dt.Columns[c].ColumnName);
            }
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    row.CreateCell(c).SetCellValue(dt.Rows[r][c].ToString());
                }
            }
            using (MemoryStream ms = new MemoryStream())
            {
                book.Write(ms);
                HttpResponse response = HttpContext.Current.Response;
                response.Clear();
                response.ContentType = "application/vnd.ms-excel";
                response.AddHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlEncode(fileName));
                response.BinaryWrite(ms.ToArray());
                response.End();
            }
        }
    }
}
