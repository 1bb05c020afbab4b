/*
 * Answers a request that carries an integer id query parameter by looking up the matching
 * PersonalDetails rows and writing them as HTML table rows straight into the response. Page_Load
 * reads and parses the id, then SendData runs a parameterized query through the ConnStr connection
 * string, fills a DataTable and builds the markup.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace WebApplication2
{
    public partial class GetData : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // With no id, this code writes nothing; a non-numeric id such as "abc" makes int.Parse
            // throw FormatException.
            if (!String.IsNullOrEmpty(Request.QueryString["id"]))
            {
                SendData(int.Parse(Request.QueryString["id"]));
            }
        }

        private void SendData(int id)
        {
            String conStr = System.Configuration.ConfigurationManager.ConnectionStrings["ConnStr"].ConnectionString;
            System.Data.DataTable dataTable = new System.Data.DataTable();

            using (System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection(conStr))
            {
                String sqlSelect = "SELECT * FROM PersonalDetails WHERE AutoID = @autoId";

                using (System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(sqlSelect, sqlConn))
                {
                    // The id is bound as a parameter, not concatenated into the SQL text.
                    sqlCmd.Parameters.AddWithValue("@autoId", id);

                    using (System.Data.SqlClient.SqlDataAdapter sqlDa = new System.Data.SqlClient.SqlDataAdapter(sqlCmd))
                    {
                        sqlDa.Fill(dataTable);
                    }
                }
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // An id that matches no row leaves the table empty, so an empty string is written.
            foreach (System.Data.DataRow dr in dataTable.Rows)
            {
                // Each value is HTML-encoded, and only row markup is emitted, with no enclosing
                // table element.
                sb.Append("<tr><td>" + HttpUtility.HtmlEncode(dr["FirstName"]) + "</td><td>" + HttpUtility.HtmlEncode(dr["LastName"]) + "</td><td>" + HttpUtility.HtmlEncode(dr["Age"]) + "</td></tr>");
            }

            Response.Write(sb.ToString());
        }
    }
}
