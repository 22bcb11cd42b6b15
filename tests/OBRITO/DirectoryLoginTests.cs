using System;
using System.Diagnostics;
using System.Linq;
using OBRITO;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>
    /// Starts the directory server stand-in (stubs/ldap/start-slapd.sh: Debian's slapd with the test user of
    /// stubs/ldap/directory.ldif) on 127.0.0.1:3389, unless something already listens there, and stops it after
    /// the class.
    /// </summary>
    public sealed class DirectoryServerFixture : IDisposable
    {
        public const int Port = 3389;
        private readonly Process server;

        public DirectoryServerFixture()
        {
            if (TestServers.Listening(Port)) return;
            server = TestServers.Start("/bin/sh", "\"" + TestServers.Script("ldap", "start-slapd.sh") + "\" \"" + TestPaths.NewFolder() + "\" " + Port, Port);
        }

        public void Dispose()
        {
            TestServers.Stop(server);
        }
    }

    /// <summary>
    /// Logins of a directory user through User.Authenticate: the user's type and domain come from the database
    /// (the SQL Server stand-in), and the password is checked by a bind to the directory the domain names.
    /// </summary>
    [Collection("SqlServer")]
    public class DirectoryLoginTests : IClassFixture<DirectoryServerFixture>
    {
        // The domain setting (stored encrypted by User.Add) points at the directory server on this machine.
        private const string Domain = "127.0.0.1:3389/dc=drarozo,dc=test";
        private const string OperatorDn = "uid=operator,ou=people,dc=drarozo,dc=test";
        private const string OperatorPassword = "Dir3ctory!Pass";

        private readonly Customer customer;

        public DirectoryLoginTests(DirectoryServerFixture directory)
        {
            customer = new Customer();
            customer.customerName = "Customer " + Guid.NewGuid().ToString("N").Substring(0, 12);
            customer.customerDescription = "directory logins";
            customer.customerEnable = true;
            customer.defaultPassword = "admin-pass";
            Assert.True(customer.ADD());

            System.Collections.Generic.List<Role> roles;
            Assert.True(new Role().GetAll(customer, out roles));
            User stored = new User(customer, roles.Single(r => r.RoleName == "Guest"), OperatorDn, "directory user", Domain, true, User.eAuthenticationTypes.EDirectory, string.Empty, null);
            Assert.True(stored.Add());
        }

        private bool Login(string userName, string password)
        {
            User login = new User(customer, new Role(), userName, string.Empty, string.Empty, false, User.eAuthenticationTypes.Local, password, null);
            return login.Authenticate();
        }

        [Fact]
        public void DirectoryUserLogsInWithTheDirectoryPassword()
        {
            User login = new User();
            login.customer = customer;
            login.userName = OperatorDn;
            login.userPassword = OperatorPassword;

            Assert.True(login.Authenticate());
            Assert.Equal(User.eAuthenticationTypes.EDirectory, login.authenticationType);
            Assert.Equal(Domain, login.userDomain);
        }

        [Fact]
        public void WrongOrEmptyPasswordIsRefused()
        {
            Assert.False(Login(OperatorDn, "not-the-password"));
            // An empty password would make an unauthenticated bind, which the directory accepts.
            Assert.False(Login(OperatorDn, string.Empty));
        }

        [Fact]
        public void EmptyUserNameIsRefused()
        {
            Assert.False(Login(string.Empty, OperatorPassword));
        }
    }
}
