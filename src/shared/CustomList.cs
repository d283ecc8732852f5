/*
 * A DataList that pages its own data source. OnLoad reads the 1-based page number from the query
 * string and raises PageChanged with its 0-based index, so a handler can set CurrentPageIndex
 * before calling DataBind. DataBind wraps the source in a PagedDataSource and clamps the index.
 * Render then appends links to the other pages, and these links keep the rest of the query string.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CustomList
{
    //分页的 DataList：显示地址中 page=N 指定的一页，并列出各页的链接
    public class CustomList : DataList
    {
        private int pageSize = 10;
        private int currentPageIndex = 0;
        private int pageCount = 0;

        public event DataGridPageChangedEventHandler PageChanged;

        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        public int CurrentPageIndex
        {
            get { return currentPageIndex; }
            set { currentPageIndex = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            int page;
            // A missing, non-numeric, zero or negative page falls back to page 1.
            if (!int.TryParse(Page.Request.QueryString["page"], out page) || page < 1)
            {
                page = 1;
            }
            if (PageChanged != null)
            {
                PageChanged(this, new DataGridPageChangedEventArgs(this, page - 1));
            }
        }

        public override void DataBind()
        {
            PagedDataSource pds = new PagedDataSource();
            // The source must be an IEnumerable, or the cast throws.
            pds.DataSource = (IEnumerable)DataSource;
            pds.AllowPaging = true;
            pds.PageSize = pageSize;
            pageCount = pds.PageCount;
            // With 25 rows and PageSize 10, pageCount is 3, so a requested index of 7 becomes 2;
            // Math.Max keeps the index at 0 or more even when pageCount is 0.
            pds.CurrentPageIndex = currentPageIndex = Math.Max(Math.Min(currentPageIndex, pageCount - 1), 0);
            DataSource = pds;
            base.DataBind();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            writer.Write("<div class='pager'>共 " + pageCount + " 页：");
            // Each link rewrites only the page parameter of the current query.
            NameValueCollection query = HttpUtility.ParseQueryString(Page.Request.Url.Query);
            for (int i = 1; i <= pageCount; i++)
            {
                if (i == currentPageIndex + 1)
                {
                    writer.Write(" <b>" + i + "</b>");
                }
                else
                {
                    query["page"] = i.ToString();
                    writer.Write(" <a href='?" + HttpUtility.HtmlAttributeEncode(query.ToString()) + "'>" + i + "</a>");
                }
            }
            writer.Write("</div>");
        }
    }
}
