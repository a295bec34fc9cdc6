/*
 * Exposes an ASMX web service for reading and updating rows of AttendanceTbl, keyed by username
 * and date. Every method shares the single SqlConnection field of the service instance. The read
 * methods fill a DataTable through SqlDataAdapter, which opens and closes the connection itself.
 * The update methods open the connection explicitly and close it in a finally block, so the field
 * is closed again for later calls.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Data.SqlClient;

namespace WebApplication25
{
    /// <summary>
    /// Summary description for WebService1
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class WebService1 : System.Web.Services.WebService
    {

        /// <summary>
        /// If the "conn" entry is missing from the configuration, the indexer returns null and
        /// creating the service throws a NullReferenceException.
        /// </summary>
        SqlConnection sqlconn = new SqlConnection(ConfigurationManager.ConnectionStrings["conn"].ConnectionString);

        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        [WebMethod]
        public DataTable getalldata(String username)
        {
            
            // The DataTable is given a name so it can be XML-serialized as a web method result.
            DataTable dt = new DataTable("AttendanceTbl");
            SqlDataAdapter da = new SqlDataAdapter("select * from AttendanceTbl where Username = @username", sqlconn);
            // A null username is sent as an empty string, because a null parameter value is not
            // sent to the server, which then reports it as missing.
            da.SelectCommand.Parameters.AddWithValue("@username", (object)username ?? string.Empty);
            // Fill opens the closed connection and closes it again when it finishes.
            da.Fill(dt);
            return dt;
        }


        [WebMethod]
        public DataTable getallreqofEmployee(string username)
        {
           
            DataTable dt = new DataTable("AttendanceTbl");
            SqlDataAdapter da = new SqlDataAdapter("select * from AttendanceTbl where Username = @username", sqlconn);
            da.SelectCommand.Parameters.AddWithValue("@username", (object)username ?? string.Empty);
            da.Fill(dt);
            return dt;
        }

        [WebMethod]

        public void givestatusbymager(string s, string date, string username)
        {

            // The comparison is exact and case-sensitive. Any other value, including null, returns
            // without touching the database.
            if (s == "Approve")
            {
                string approve = "Approve";
                string present = "present";
                // This updates every row that matches both the date and the username. Zero matches
                // is not an error.
                SqlCommand cm = new SqlCommand("update AttendanceTbl set statuss = @statuss , Attendance=@attendance where Date =@date and Username = @username", sqlconn);
                cm.Parameters.AddWithValue("@statuss", approve.ToString());
                cm.Parameters.AddWithValue("@attendance", present.ToString());
                // A null date or username throws here, before the connection is opened.
                cm.Parameters.AddWithValue("@date", date.ToString());
                cm.Parameters.AddWithValue("@username", username.ToString());
                sqlconn.Open();
                try
                {
                    cm.ExecuteNonQuery();
                }
                finally
                {
                    // Closing in finally leaves the shared connection reusable even if the update
                    // throws.
                    sqlconn.Close();
                }
            }

           

        }

        [WebMethod]
        public void GetAllreqforleavebymanager(string s,string date, string reqtype, String ManagerName, string username)
        
        {

            

            
                // The Findreq column is set to the raw value of s, not to a fixed status.
                SqlCommand cm = new SqlCommand("update AttendanceTbl set Findreq = @findreq , ReqType =@reqtype where Date =@date and Username = @username", sqlconn);
                cm.Parameters.AddWithValue("@findreq", s.ToString());
                cm.Parameters.AddWithValue("@reqtype", reqtype.ToString());
                cm.Parameters.AddWithValue("@date", date.ToString());
                cm.Parameters.AddWithValue("@username", username.ToString());
                sqlconn.Open();
                try
                {
                    cm.ExecuteNonQuery();
                }
                finally
                {
                    sqlconn.Close();
                }
        
    }



        [WebMethod]
        public DataTable GetAllEmployeereq(string username)
        {
            // Runs the same query as getalldata and getallreqofEmployee.
            DataTable dt = new DataTable("AttendanceTbl");
            SqlDataAdapter da = new SqlDataAdapter("select * from AttendanceTbl where Username = @username", sqlconn);
            da.SelectCommand.Parameters.AddWithValue("@username", (object)username ?? string.Empty);
            da.Fill(dt);
            return dt;
        }

    }

       
    }
