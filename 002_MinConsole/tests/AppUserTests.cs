/*
 * Checks that AppUser loads a data source section from the shipped INI file and computes
 * ConnectionString from its template each time it is read.
 */
using System;
using System.IO;
using System.Text;
using IniParser;
using IniParser.Model;
using MinConsole.Quaronex.Bl;
using Xunit;

namespace MinConsole.Tests
{
    public class AppUserTests
    {
        [Fact]
        public void LoadDataFromIniFile_BuildsConnectionStringFromTemplate()
        {
            IniData data = new FileIniDataParser().ReadFile(Path.Combine(AppContext.BaseDirectory, "MinConsole.ini"), Encoding.UTF8);
            AppUser user = new AppUser();
            user.AppLoginName = "kept";

            user.LoadDataFromIniFile(data, "DataSource1");

            Assert.Equal("kept", user.AppLoginName);
            Assert.Equal(@"Data Source=hostName\POC_QA¤Initial Catalog=POC_DEV¤Persist Security Info=False¤User ID=appuser¤Password=<password>¤MultipleActiveResultSets=True", user.ConnectionString);
            // Changing the template and password after loading changes the result, so the host,
            // database and user from the section fill placeholders 0 to 2 and LoginPass fills 3.
            user.ConnectionStringTemplate = "Server={0};Database={1};User Id={2};Password={3}";
            user.LoginPass = "p";
            Assert.Equal(@"Server=hostName\POC_QA;Database=POC_DEV;User Id=appuser;Password=p", user.ConnectionString);
        }
    }
}
