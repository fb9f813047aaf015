/*
 * Runs the program with the /ax switch in a host folder that holds packages and a stored serial
 * number. It then reads the recorded package command lines to check that the database engine, the
 * server and the client went to their folders under the company folder in Program Files. It also
 * checks that the setup kit was copied and the client launched.
 */
using System.IO;
using Xunit;

namespace Setup.Tests
{
    public class UnattendedInstallTests
    {
        [Fact]
        public void InstallsServerAndClientThenLaunchesTheClient()
        {
            using (var host = new HostFolder())
            {
                host.MakePackages();
                host.SetMachineValue(@"Software\PELDEBEX Systems, Inc.\InfoFlo", "SerialNumber", "S-STORED");

                Assert.Equal(0, host.Run("/ax"));

                var company = Path.Combine(host.ProgramFiles, "PELDEBEX Systems, Inc.");
                var log = File.ReadAllText(host.MsiexecLog);
                Assert.Contains("/i SqlLocalDB.msi", log);
                Assert.Contains("PRODUCTDIR=Server/InfoFloServer.1.0.0.exe INSTALLDIR=" + Path.Combine(company, "InfoFlo Server"), log);
                Assert.Contains("PRODUCTDIR=Client/InfoFlo.1.0.0.exe INSTALLDIR=" + Path.Combine(company, "InfoFlo Client"), log);
                Assert.True(File.Exists(Path.Combine(company, "InfoFlo Server", "SetupKit", "InfoFlo.exe")));
                Assert.True(File.Exists(Path.Combine(company, "InfoFlo Server", "SetupKit", "PELDEBEXUpdater.exe")));
                Assert.True(File.Exists(Path.Combine(company, "InfoFlo Client", "launched.log")));
                // The stored serial is still sent for checking, and the refusal is only printed,
                // since the run above exited with 0.
                Assert.Contains("The licence server refused the request. Serial number: S-STORED", host.Output);
            }
        }
    }
}
