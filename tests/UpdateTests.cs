/*
 * Runs the update server on a free loopback port and reaches it as an HTTP proxy through
 * UpdateLevel. It then checks that LAN proxy settings survive a save and load.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using PicrossMobile.PicrossGame;
using PicrossNetUpdateService;
using Xunit;

namespace PicrossMobile.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void UpdateThroughTheProxyBringsThePackOnce()
        {
            string levels = Path.Combine(Program.GetPath(), "Levels");
            string version = Path.Combine(levels, "Version.txt");
            // With no Version.txt the client asks for a version lower than the pack's, so the
            // first call gets the zip. The file is gone before the snapshot, so the cleanup
            // deletes the new one too.
            File.Delete(version);
            List<string> shipped = new List<string>(Directory.GetFiles(levels));
            // Port 0 lets the system pick a free port, which server.Port reads back.
            UpdateServer server = new UpdateServer(0, Path.Combine(Program.GetPath(), "Pack"));
            server.Start();
            Thread thread = new Thread(server.Run);
            // A background thread cannot keep the test process alive if Run never returns.
            thread.IsBackground = true;
            thread.Start();
            try
            {
                WebProxy proxy = AppProxy.CreateProxy("", "", "", "127.0.0.1", server.Port.ToString(), false, false);

                Assert.Equal("", UpdateLevel.UpdateData(proxy));
                Assert.Equal("2", File.ReadAllText(version).Trim());
                Assert.Equal(5, LevelFile.Load(Path.Combine(levels, "Key.lxm")).Width);
                // Version.txt now reads 2, which is not lower than the pack's number, so the
                // server sends an empty result.
                Assert.Equal("No Update Available", UpdateLevel.UpdateData(proxy));
            }
            finally
            {
                // Stop ends Run's accept wait.
                server.Stop();
                foreach (string file in Directory.GetFiles(levels))
                {
                    if (!shipped.Contains(file))
                        File.Delete(file);
                }
            }
        }

        [Fact]
        public void LanSettingsSavedAreLoadedBack()
        {
            string path = Path.Combine(Program.GetPath(), "proxySetting.xml");
            File.Delete(path);
            // With no file, loading yields a setting whose Address is null.
            Assert.Null(ProxySetting.LoadSetting().Address);

            ProxySetting setting = new ProxySetting();
            setting.Address = "127.0.0.1";
            setting.Port = "8080";
            setting.User = "player";
            setting.Password = "secret";
            setting.Domain = "LAN";
            setting.Proxy = true;
            setting.Save();
            Assert.True(File.Exists(path));

            ProxySetting loaded = ProxySetting.LoadSetting();
            Assert.Equal("127.0.0.1", loaded.Address);
            Assert.Equal("8080", loaded.Port);
            Assert.Equal("player", loaded.User);
            Assert.Equal("secret", loaded.Password);
            Assert.Equal("LAN", loaded.Domain);
            Assert.True(loaded.Proxy);
            Assert.False(loaded.IE_Setting);
        }
    }
}
