/*
 * Application_Start runs once when the application starts and does no work here.
 */
using System;
using System.Web;

namespace WebApplication2
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {

        }
    }
}
