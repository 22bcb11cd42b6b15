/*
 * Exercises OBRITO's data-access objects end to end against a live database reached through
 * WELBERIA. Each test saves rows with Add or ADD, then reads them back through fresh instances
 * with Get or GetAll, compares the loaded values and removes the rows again, asserting on the bool
 * each call returns. NewCustomer and NewSite provide the shared setup, and NewSite builds its site
 * from the customer NewCustomer returned. One test opens its own connection from
 * WELBERIA.Configuration to pass a caller-owned transaction into REMOVE. Reflection is used once,
 * to call Mcfg.Merge, whose long parameter list is filled by type.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using OBRITO;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>
    /// OBRITO's business objects as a caller uses them, through WELBERIA, against the SQL Server stand-in.
    /// Every test works under its own new customer, so tests do not see each other's rows.
    /// </summary>
    [Collection("SqlServer")]
    public class DataLayerTests
    {
        /// <summary>
        /// Saves a customer whose name carries the first 12 hex digits of a new Guid, so a later
        /// Get by name finds only this row. The assertion on ADD stops the calling test at once if
        /// the insert fails. The returned object carries the customerID that ADD assigned.
        /// </summary>
        private static Customer NewCustomer()
        {
            Customer customer = new Customer();
            customer.customerName = "Customer " + Guid.NewGuid().ToString("N").Substring(0, 12);
            customer.customerDescription = "test customer";
            customer.customerEnable = true;
            customer.defaultPassword = "admin-pass";
            Assert.True(customer.ADD());
            return customer;
        }

        private static Site NewSite(Customer customer)
        {
            // Site ID 0 goes in before Add, with an empty configuration, module and lists. Each
            // customer gets one site named "Site A", so a later Get by customer ID and name finds
            // exactly this one.
            Site site = new Site(customer, 0, "Site A", "site", true, new SiteConfiguration(), new Module(), new List<Meter>(), new List<Prover>());
            Assert.True(site.Add());
            return site;
        }

        [Fact]
        public void CustomerAddedWithRolesAndAdminReadUpdatedAndRemoved()
        {
            Customer customer = NewCustomer();
            Assert.True(customer.customerID > 0);

            // ADD is expected to create exactly the two roles Admin and Guest. The names are
            // sorted before comparing because the order GetAll returns is not relied on.
            List<Role> roles;
            Assert.True(new Role().GetAll(customer, out roles));
            Assert.Equal(new[] { "Admin", "Guest" }, roles.Select(r => r.RoleName).OrderBy(n => n));
            List<User> users;
            Assert.True(new User().GetAll(customer, out users));
            // Assert.Single fails unless the new customer has exactly one user, and that user must
            // be Admin holding the Admin role's ID.
            User admin = Assert.Single(users);
            Assert.Equal("Admin", admin.userName);
            Assert.Equal(roles.Single(r => r.RoleName == "Admin").RoleID, admin.role.RoleID);

            // A fresh instance is used for every read, so the values come from the database and
            // not from the object that wrote them.
            Customer read = new Customer();
            Assert.True(read.Get(customer.customerName));
            Assert.Equal(customer.customerID, read.customerID);
            read.customerDescription = "changed";
            Assert.True(read.Update());
            Customer reread = new Customer();
            Assert.True(reread.Get(customer.customerID));
            Assert.Equal("changed", reread.customerDescription);

            // Removing the customer must take its users and roles with it. GetAll still returns
            // true with empty lists, so an empty result counts as success, not failure.
            Assert.True(reread.REMOVE());
            Assert.False(new Customer().Get(customer.customerID));
            Assert.True(new User().GetAll(customer, out users));
            Assert.Empty(users);
            Assert.True(new Role().GetAll(customer, out roles));
            Assert.Empty(roles);
        }

        [Fact]
        public void CustomerGetOfAnUnknownIdFails()
        {
            Customer customer = new Customer();
            // long.MaxValue serves as an ID no row has. A failed Get returns false and leaves
            // customerID at its default of 0.
            Assert.False(customer.Get(long.MaxValue));
            Assert.Equal(0, customer.customerID);
        }

        [Fact]
        public void SiteWithMeterStreamAndProverIsStoredAndRemoved()
        {
            Customer customer = NewCustomer();
            Site site = NewSite(customer);
            // Saved values other than the defaults load back in their own slots.
            OBRITO.MeterConfiguration meterConfiguration = new OBRITO.MeterConfiguration();
            meterConfiguration.nMetrPlcA[0] = 7;
            meterConfiguration.tMetrStrm[0].tStrmCrvg.tCrvgMfip[0].fMfipFctr = 1.01f;
            meterConfiguration.tMetrUnCf.nUnCfUnit[0] = 5;
            meterConfiguration.tMetrUnCf.sUnCfUnit[0] = "MCF";
            meterConfiguration.tMetrZpSa.eZpSaZprc[0] = 2;
            meterConfiguration.tMetrRkCf[0].aRkCfRkIt[0] = 3;
            meterConfiguration.tMetrScaz[0].fScazMolf[0] = 0.5f;
            // The meter is built on the site just saved, so Add stores it under that site's ID.
            Meter meter = new Meter(site, 0, "Meter 1", "meter", true, meterConfiguration, new List<Stream>());
            Assert.True(meter.Add());
            StreamConfiguration streamConfiguration = new StreamConfiguration();
            // Only index 4 of tCrvgMfip differs from a default StreamConfiguration, so the
            // whole-object Equals after the read catches it if that slot is lost or moved.
            streamConfiguration.tStrmCrvg.tCrvgMfip[4].fMfipRate = 250f;
            Stream stream = new Stream(meter, 0, "Stream 1", "stream", true, streamConfiguration);
            Assert.True(stream.Add());
            ProverConfiguration proverConfiguration = new ProverConfiguration();
            proverConfiguration.fPrvrVlmt[0] = 9f;
            Prover prover = new Prover(site, 0, "Prover 1", "prover", true, proverConfiguration);
            Assert.True(prover.Add());

            Site read = new Site();
            // The site is found by its customer ID and name, and its ID must match the one Add
            // produced.
            Assert.True(read.Get(customer.customerID, "Site A"));
            Assert.Equal(site.siteID, read.siteID);
            List<Meter> meters;
            Assert.True(new Meter().GetAll(read, out meters));
            Assert.Equal("Meter 1", Assert.Single(meters).meterName);
            // Assert.Equal compares the arrays element by element, while each nested part below is
            // compared with its own Equals.
            Assert.Equal(meterConfiguration.nMetrPlcA, meters[0].meterConfiguration.nMetrPlcA);
            Assert.True(meterConfiguration.tMetrStrm[0].Equals(meters[0].meterConfiguration.tMetrStrm[0]));
            Assert.True(meterConfiguration.tMetrUnCf.Equals(meters[0].meterConfiguration.tMetrUnCf));
            Assert.True(meterConfiguration.tMetrZpSa.Equals(meters[0].meterConfiguration.tMetrZpSa));
            Assert.True(meterConfiguration.tMetrRkCf[0].Equals(meters[0].meterConfiguration.tMetrRkCf[0]));
            Assert.True(meterConfiguration.tMetrScaz[0].Equals(meters[0].meterConfiguration.tMetrScaz[0]));
            List<Stream> streams;
            Assert.True(new Stream().GetAll(meters[0], out streams));
            // stream.streamID was filled in by Add, so this checks that the single row under the
            // loaded meter is the one written.
            Assert.Equal(stream.streamID, Assert.Single(streams).streamID);
            Assert.True(streamConfiguration.Equals(streams[0].streamConfiguration));
            List<Prover> provers;
            Assert.True(new Prover().GetAll(read, out provers));
            Assert.Equal("Prover 1", Assert.Single(provers).proverName);
            Assert.Equal(proverConfiguration.fPrvrVlmt, provers[0].proverConfiguration.fPrvrVlmt);

            // An edited copy of a site is saved under the site's customer.
            Site copy = read.Clone();
            // Clone gives a separate Site that Update writes back to the same siteID, as the read
            // by ID below shows.
            copy.siteDescription = "copied";
            Assert.True(copy.Update());
            Site saved = new Site();
            Assert.True(saved.Get(site.siteID));
            Assert.Equal("copied", saved.siteDescription);

            // Remove is called on the loaded site, after which a Get by its ID must fail.
            Assert.True(read.Remove());
            Assert.False(new Site().Get(site.siteID));
        }

        [Fact]
        public void ModuleDictionaryImportedAndLoadedAndFoundByPlatform()
        {
            // Eight hex digits of a Guid make a firmware string no other module has, so the later
            // lookup by platform name and firmware finds this module alone.
            string firmware = Guid.NewGuid().ToString("N").Substring(0, 8);
            Module module = new Module(0, "Module " + firmware, "module", true, firmware, new Platform(102, "MVI69E", "CompactLogix", true));
            // The single tag is later found with FindDictionaryTag(3, 100, 0, 0), values that also
            // appear among its constructor arguments.
            DictionarySection section = new DictionarySection(module, 7, "Mrsl", "meter results", 10, 1, 2, 3, 4, 5, 0);
            section.dictionaryTagList.Add(new DictionaryTag(module, section, "Tstp", "timestamp", 0, 0, 3, 100, 0, 0, 1, 4, 0, 0, 0));
            module.dictionary.Add(section);
            // A section with ID 0 is skipped with its tags.
            module.dictionary.Add(new DictionarySection(module, 0, "Skipped", "", 1, 0, 0, 0, 0, 0, 0));

            // Import saves the module together with its dictionary and fills in moduleID.
            Assert.True(module.Import());
            Assert.True(module.moduleID > 0);

            Module read = new Module();
            Assert.True(read.Get(module.moduleID));
            Assert.Equal("MVI69E", read.platform.platformName);
            // Get loads the module and its platform but not the dictionary, which only
            // LoadDictionary reads. Assert.Single then shows that the ID-0 section was not stored.
            Assert.True(read.LoadDictionary());
            DictionarySection readSection = Assert.Single(read.dictionary);
            Assert.Equal("Mrsl", readSection.dictionarySectionName);
            Assert.Equal(7, readSection.dictionarySectionID);
            DictionaryTag tag;
            Assert.True(read.FindDictionaryTag(3, 100, 0, 0, out tag));
            Assert.Equal("Tstp", tag.dictionaryTagName);

            // A second import replaces the dictionary rather than adding to it.
            Assert.True(module.Import());
            Module again = new Module();
            Assert.True(again.Get(module.moduleID));
            Assert.True(again.LoadDictionary());
            // After the second Import there is still one section holding one tag, not two of each.
            Assert.Single(Assert.Single(again.dictionary).dictionaryTagList);

            Module found = new Module();
            Assert.True(found.Get("MVI69E", firmware));
            Assert.Equal(module.moduleID, found.moduleID);
            // The same firmware under another platform name must not match, so Get keys on both
            // values.
            Assert.False(new Module().Get("MVI56E", firmware));
        }

        [Fact]
        public void UserWithRoleAndPermissionsAuthenticatesAndKeepsSettings()
        {
            Customer customer = NewCustomer();
            // The permission is saved first so its generated PermissionID can be linked to the
            // role.
            Permission permission = new Permission(0, new Category(), "Export", "may export", true);
            Assert.True(permission.Add());
            Role role = new Role(0, customer, "Operator", "operator", true, new List<RolePermissionAssoc>());
            Assert.True(role.Add());
            // The link is added to the saved role's list and is written by UPDATE, not at Add
            // time.
            role.PermissionList.Add(new RolePermissionAssoc(role.RoleID, permission.PermissionID));
            Assert.True(role.UPDATE());
            User user = new User(customer, role, "op", "operator", String.Empty, true, User.eAuthenticationTypes.Local, "secret", null);
            Assert.True(user.Add());

            User read = new User();
            Assert.True(read.Get(customer.customerID, "op"));
            Assert.Equal(role.RoleID, read.role.RoleID);
            // IsAuthorized takes the permission ID cast to ePermission. An ID 1000 higher, which
            // the role has no link to, must be refused.
            Assert.True(read.IsAuthorized((ConfigurationEnumerations.ePermission)permission.PermissionID));
            Assert.False(read.IsAuthorized((ConfigurationEnumerations.ePermission)(permission.PermissionID + 1000)));

            // These logins pass an empty role and description, yet a matching name and password
            // succeed. A password that differs in case plus one extra character fails, and so does
            // an unknown user name.
            User login = new User(customer, new Role(), "op", "", "", true, User.eAuthenticationTypes.Local, "secret", null);
            Assert.True(login.Authenticate());
            User wrong = new User(customer, new Role(), "op", "", "", true, User.eAuthenticationTypes.Local, "Secret!", null);
            Assert.False(wrong.Authenticate());
            User nobody = new User(customer, new Role(), "nobody", "", "", true, User.eAuthenticationTypes.Local, "secret", null);
            Assert.False(nobody.Authenticate());

            // The setting is keyed by user ID, component View and parameter ShowDisabledSites.
            // Add's result is not asserted, and reading a setting that is missing yields
            // String.Empty rather than null.
            UserConfiguration setting = new UserConfiguration(user, (long)UserConfiguration.eComponents.View, (long)UserConfiguration.eParameters.ShowDisabledSites, "True");
            setting.Add();
            Assert.Equal("True", new UserConfiguration().Get(user.userID, UserConfiguration.eComponents.View, UserConfiguration.eParameters.ShowDisabledSites));
            Assert.True(setting.Remove());
            Assert.Equal(String.Empty, new UserConfiguration().Get(user.userID, UserConfiguration.eComponents.View, UserConfiguration.eParameters.ShowDisabledSites));

            // A role removed in the caller's transaction leaves the caller free to commit it.
            using (SqlConnection conn = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection))
            {
                conn.Open();
                // REMOVE runs on the test's own connection and transaction and does not end the
                // transaction, so the test commits it itself. The Get after the using block then
                // finds no role.
                SqlTransaction transaction = conn.BeginTransaction();
                Assert.True(role.REMOVE(conn, transaction));
                transaction.Commit();
            }
            Assert.False(new Role().Get(role.RoleID));
        }

        [Fact]
        public void JobWithTaskTriggerAndActionAndTheTriggersNextRunTime()
        {
            Customer customer = NewCustomer();
            // Job type 0 is cast straight to eJobTypes.
            Job job = new Job(customer, "Nightly", "job", true, (Job.eJobTypes)0, new List<JobTask>());
            Assert.True(job.Add());
            JobTask task = new JobTask(job, "Export", "task", true, JobTask.eJobTaskTypes.None, new JobTaskConfiguration(), null, null, new List<TaskTrigger>(), new List<TaskAction>());
            // The start is 00:30 UTC two days back, so an hourly trigger runs at half past each
            // hour. If now is 10:05 the next run is 10:30, and at 10:40 it is 11:30; either way
            // the minute is 30 and the run falls within the next hour.
            DateTime start = DateTime.UtcNow.Date.AddDays(-2).AddMinutes(30);
            task.triggerList.Add(new TaskTrigger(task, 0, "Hourly", "trigger", true, start, TaskTrigger.eTimeIntervalTypes.Hour, 1, 0, 0, 0, 0, 0, 0, null, null));
            task.actionList.Add(new TaskAction(task, "Export", "action", true, TaskAction.eTaskActionTypes.Export, new TaskActionConfiguration()));
            // ADD on the task must save its trigger and action lists too, since both are read back
            // through the task's ID alone.
            Assert.True(task.ADD());

            JobTask read = new JobTask();
            Assert.True(read.Get(task.jobTaskID));
            Assert.Equal("Export", Assert.Single(read.actionList).taskActionName);
            TaskTrigger trigger = Assert.Single(read.triggerList);
            DateTime next = trigger.GetNextRunTimeService();
            Assert.Equal(30, next.Minute);
            Assert.True(next > DateTime.UtcNow && next <= DateTime.UtcNow.AddHours(1));

            // A trigger whose next run falls after its stop time is disabled, and that is stored.
            TaskTrigger stopped = new TaskTrigger(task, 0, "Stopped", "", true, start, TaskTrigger.eTimeIntervalTypes.Hour, 1, 0, 0, 0, 0, 0, 0, DateTime.UtcNow.AddMinutes(-1), null);
            Assert.True(stopped.Add());
            // The returned time is discarded. The call itself must store taskTriggerEnable as
            // false, which is read back through a new TaskTrigger.
            stopped.GetNextRunTimeService();
            TaskTrigger stored = new TaskTrigger();
            Assert.True(stored.Get(stopped.taskTriggerID));
            Assert.False(stored.taskTriggerEnable);
        }

        [Fact]
        public void ArchiveFactsAddedAndReadBackByDayAndContractDay()
        {
            Customer customer = NewCustomer();
            Site site = NewSite(customer);
            DateTime day = new DateTime(2024, 3, 5);
            // Two facts fall on the test day, at 01:00 and 02:00, and one on the next day at
            // 01:00.
            foreach (DateTime at in new[] { day.AddHours(1), day.AddHours(2), day.AddDays(1).AddHours(1) })
            {
                ArchiveFact fact = new ArchiveFact();
                // Registers 2 and 3 become items 0 and 1. The fact's ArchiveFactDateTime, which
                // the reads below filter and order on, is set separately just after.
                Assert.True(fact.TryParse(site, false, 1, ArchiveFact.eArchiveType.hourly, new ushort[] { 0, 0, 11, 22 }));
                fact.ArchiveFactDateTime = at;
                fact.TransactionDateTime = DateTime.UtcNow;
                Assert.True(fact.Add());
            }

            List<ArchiveFact> facts;
            // The day is passed as an integer in yyyyMMdd form, and only that day's two facts come
            // back, in time order.
            Assert.True(new ArchiveFact().GetAll(site.siteID, 1, (int)ArchiveFact.eArchiveType.hourly, 20240305, out facts));
            Assert.Equal(new[] { day.AddHours(1), day.AddHours(2) }, facts.Select(f => f.ArchiveFactDateTime));
            Assert.Equal((ushort?)11, facts[0].ArchiveItem(0));
            Assert.Equal((ushort?)22, facts[0].ArchiveItem(1));
            // ArchiveItem returns null past the registers given, here index 2 of a four-register
            // block.
            Assert.Null(facts[0].ArchiveItem(2));

            // A day without facts gives an empty list.
            Assert.True(new ArchiveFact().GetAll(site.siteID, 1, (int)ArchiveFact.eArchiveType.hourly, 20240307, out facts));
            Assert.Empty(facts);

            List<DateTime> days;
            Assert.True(new ArchiveFact().GetCalendarDays(site.siteID, 1, (int)ArchiveFact.eArchiveType.hourly, out days));
            // Calendar days are the distinct dates that hold facts, and months are given as the
            // first day of each month.
            Assert.Equal(new[] { day, day.AddDays(1) }, days);
            Assert.True(new ArchiveFact().GetCalendarMonths(site.siteID, 1, (int)ArchiveFact.eArchiveType.hourly, out days));
            Assert.Equal(new[] { new DateTime(2024, 3, 1) }, days);
            // A contract day beginning at 02:00 holds the facts until 02:00 the next day.
            Assert.True(new ArchiveFact().GetContractDays(site.siteID, 1, (int)ArchiveFact.eArchiveType.hourly, 7200, out days));
            // The 7200-second offset moves the day's start to 02:00. The 01:00 fact on the test
            // day belongs to the contract day that began at 02:00 the day before. The 02:00 fact
            // and the next day's 01:00 fact belong to the contract day that begins at 02:00 on the
            // test day.
            Assert.Equal(new[] { day.AddDays(-1).AddHours(2), day.AddHours(2) }, days);
            Assert.True(new ArchiveFact().GetAll(site.siteID, 1, (int)ArchiveFact.eArchiveType.hourly, 20240305, 7200, out facts));
            Assert.Equal(new[] { day.AddHours(2), day.AddDays(1).AddHours(1) }, facts.Select(f => f.ArchiveFactDateTime));
        }

        [Fact]
        public void MeterConfigurationWithEveryComponentMappedIsMergedAndReadBack()
        {
            Site site = NewSite(NewCustomer());
            // Merge takes one argument a register; those a test leaves out are sent as NULL.
            System.Reflection.MethodInfo merge = typeof(WELBERIA.Mcfg).GetMethod("Merge");
            // DateTime parameters get a fixed date, long parameters get 0 and all others get null.
            // A long? parameter is not typeof(long), so it gets null too.
            object[] args = merge.GetParameters().Select(p => p.ParameterType == typeof(DateTime) ? new DateTime(2024, 3, 5)
                : p.ParameterType == typeof(long) ? (object)0L : null).ToArray();
            // The first two arguments, the site ID and 1, match the Get(site.siteID, 1) used to
            // read the row back.
            args[0] = site.siteID;
            args[1] = 1L;
            // A map with component 31 set, as Mcfg.Cmap31 decodes it, is above Int32.MaxValue.
            args[merge.GetParameters().Single(p => p.Name == "Cmap").Position] = (long?)0xFFFFFFFF;
            // A return of -1 from Merge fails the test.
            Assert.NotEqual(-1L, (long)merge.Invoke(new WELBERIA.Mcfg(), args));
            // The column must hold all 32 bits, 4294967295, showing the map was not narrowed to
            // Int32 on the way in or out.
            Assert.Equal(0xFFFFFFFFL, Convert.ToInt64(new WELBERIA.Mcfg().Get(site.siteID, 1).Rows[0]["Cmap"]));
        }

        [Fact]
        public void ExceptionLogged()
        {
            // A logged exception returns 0.
            Assert.Equal(0, WELBERIA.ExceptionLog.AddExceptionLog(new InvalidOperationException("logged by a test"), "DataLayerTests"));
            // An exception that cannot be described is not logged, and the caller is told so.
            Assert.Equal(-1, WELBERIA.ExceptionLog.AddExceptionLog(null, "DataLayerTests"));
        }
    }
}
