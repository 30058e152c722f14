using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 打印单据 (the receipts of ReceiptMain.Id through tb_Template's default template)
    /// </summary>
    public static class ReportHelper
    {
        /// <summary>
        /// {Column} placeholders of the template text
        /// </summary>
        static readonly Regex Placeholder = new Regex(@"\{(\w+)\}");

        /// <summary>
        /// Resolution of the page image (dots per inch)
        /// </summary>
        const int Dpi = 300;

        /// <summary>
        /// 打印或预览 ReceiptMain.Id 的单据 (one quoted Id or a comma-joined list of them), one page a
        /// receipt; ALLHelper.IsPreview chooses the preview window or the default printer. Then the
        /// print count, man and time are recorded on those receipts.
        /// </summary>
        public static void PrintReport()
        {
            if (string.IsNullOrEmpty(ReceiptMain.Id)) return;
            // Each quoted Id of the comma-joined list is its own parameter: @Id0,@Id1,...
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            foreach (string id in ReceiptMain.Id.Split(','))
            {
                parameters.Add("@Id" + parameters.Count, id.Trim().Trim('\''));
            }
            string ids = string.Join(",", parameters.Keys);

            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select *                   ");
            fSQL.Append(" from  tb_ReceiptMain       ");
            fSQL.Append(" where Id in (" + ids + ")  ");
            fSQL.Append(" order by ReceiptNo         ");
            DataTable dtMain = DBHelper.GetDataTable(fSQL, parameters);
            if (dtMain.Rows.Count == 0) return;

            fSQL.Clear();
            fSQL.Append(" select *                   ");
            fSQL.Append(" from  tb_ReceiptDetail     ");
            fSQL.Append(" where Id in (" + ids + ")  ");
            fSQL.Append(" order by Id, [Index]       ");
            DataTable dtDetail = DBHelper.GetDataTable(fSQL, parameters);

            // The default template, else the first by Title.
            fSQL.Clear();
            fSQL.Append(" select Content             ");
            fSQL.Append(" from  tb_Template          ");
            fSQL.Append(" order by case when IsDefault ='True' then 0 else 1 end, Title ");
            fSQL.Append(" limit 1                    ");
            DataTable dtTemplate = DBHelper.GetDataTable(fSQL);
            if (dtTemplate.Rows.Count == 0)
            {
                MT.Error("没有打印模板，请先添加模板");
                return;
            }
            string template = dtTemplate.Rows[0]["Content"].ToString();

            List<List<string>> pages = new List<List<string>>();
            foreach (DataRow main in dtMain.Rows)
            {
                pages.Add(FillTemplate(template, main, dtDetail.Select("Id ='" + main["Id"].ToString().Replace("'", "''") + "'", "[Index]"), dtDetail.Columns));
            }

            try
            {
                using (PrintDocument doc = CreateDocument(pages))
                {
                    if (ALLHelper.IsPreview)
                    {
                        using (PrintPreviewDialog dialog = new PrintPreviewDialog())
                        {
                            dialog.Document = doc;
                            // Large enough to read the receipt.
                            dialog.StartPosition = FormStartPosition.Manual;
                            dialog.Bounds = Screen.PrimaryScreen.WorkingArea;
                            dialog.ShowDialog();
                        }
                    }
                    else
                    {
                        doc.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MT.Error("打印失败：" + ex.Message);
                return;
            }

            fSQL.Clear();
            fSQL.Append(" update tb_ReceiptMain                      ");
            fSQL.Append(" set PrintCount    =IfNull(PrintCount,0) + 1, ");
            fSQL.Append("     PrintLastMan  =@PrintLastMan,           ");
            fSQL.Append("     PrintLastTime =@PrintLastTime           ");
            fSQL.Append(" where Id in (" + ids + ")                  ");
            parameters.Add("@PrintLastMan", CurrentUser.Username);
            parameters.Add("@PrintLastTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            DBHelper.Update(fSQL, parameters);
            // Every print path leaves 开单记录 showing the recorded print.
            FrmList.Instance.BindReceiptMain();
        }

        /// <summary>
        /// 填充模板 (one receipt's lines: {Column} from tb_ReceiptMain; a line holding a
        /// tb_ReceiptDetail placeholder is repeated for each detail row; unknown placeholders stay)
        /// </summary>
        static List<string> FillTemplate(string template, DataRow main, DataRow[] details, DataColumnCollection detailColumns)
        {
            List<string> lines = new List<string>();
            foreach (string line in template.Replace("\r\n", "\n").Split('\n'))
            {
                bool isDetailLine = false;
                foreach (Match m in Placeholder.Matches(line))
                {
                    string name = m.Groups[1].Value;
                    if (detailColumns.Contains(name) && !main.Table.Columns.Contains(name)) isDetailLine = true;
                }
                if (!isDetailLine)
                {
                    lines.Add(Fill(line, main, null));
                    continue;
                }
                foreach (DataRow detail in details) lines.Add(Fill(line, main, detail));
            }
            return lines;
        }

        /// <summary>
        /// 替换一行的占位符 (the detail row first, then the receipt)
        /// </summary>
        static string Fill(string line, DataRow main, DataRow detail)
        {
            return Placeholder.Replace(line, m =>
            {
                string name = m.Groups[1].Value;
                if (detail != null && detail.Table.Columns.Contains(name)) return Convert.ToString(detail[name]);
                if (main.Table.Columns.Contains(name)) return Convert.ToString(main[name]);
                return m.Value;
            });
        }

        /// <summary>
        /// 打印文档 (one page for each list of lines)
        /// </summary>
        static PrintDocument CreateDocument(List<List<string>> pages)
        {
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = "单据";
            int page = 0;
            // 10 points drawn on the page image, whose pixels are 1/Dpi inch.
            Font font = new Font(GetFontFamily(), 10F * Dpi / 72F, GraphicsUnit.Pixel);
            doc.BeginPrint += (s, e) => page = 0;
            doc.PrintPage += (s, e) =>
            {
                // The page's text is drawn onto a bitmap that is then printed as an image: the
                // CUPS-PDF queue (PostScript through Ghostscript) drops some CJK glyphs of
                // printed text, while an image keeps every character.
                using (Bitmap bmp = new Bitmap((int)(e.MarginBounds.Width * Dpi / 100), (int)(e.MarginBounds.Height * Dpi / 100)))
                {
                    float height = 0;
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        float lineHeight = font.GetHeight(g);
                        foreach (string line in pages[page])
                        {
                            g.DrawString(line, font, Brushes.Black, 0, height);
                            height += lineHeight;
                        }
                    }
                    e.Graphics.DrawImage(bmp, new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height));
                }
                page++;
                e.HasMorePages = page < pages.Count;
            };
            doc.Disposed += (s, e) => font.Dispose();
            return doc;
        }

        /// <summary>
        /// 打印字体 (a monospace CJK font when installed, so the template's columns line up)
        /// </summary>
        static FontFamily GetFontFamily()
        {
            foreach (string name in new[] { "WenQuanYi Micro Hei Mono", "WenQuanYi Micro Hei" })
            {
                foreach (FontFamily family in FontFamily.Families)
                {
                    if (family.Name == name) return family;
                }
            }
            return FontFamily.GenericSansSerif;
        }
    }
}
