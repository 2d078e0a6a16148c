/*
 * Exercises sign-in against the TokenService started on the configured provider's host and port.
 * It covers the raw token request, sign-in through the GISService connection string, and the token
 * each service takes on construction. One test rewrites the executable's configuration and then
 * restores it.
 */
using System;
using System.Configuration;
using Newtonsoft.Json;
using Xunit;
using ZALRIZA.WebGIS.Stubs;

namespace ZALRIZA.WebGIS.ArcGISServer.Tests
{
    public class SignInTests
    {
        /// <summary>
        /// The token service URL of App.config; the stand-in listens on its port.
        /// </summary>
        private static readonly string Provider = ConfigurationManager.ConnectionStrings["GISService"].ProviderName;

        static SignInTests()
        {
            TokenService.Start(new Uri(Provider).GetLeftPart(UriPartial.Authority) + "/");
        }

        [Fact]
        public void GetAuthenTokenReturnsTheServiceReplyOrEmptyWhenNothingListens()
        {
            EToken token = JsonConvert.DeserializeObject<EToken>(Authentication.GetAuthenToken("tester", "secret", Provider));
            Assert.NotEmpty(token.Token);
            Assert.True(token.Expires > DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());

            // Nothing listens on port 1, so the failed request comes back as an empty string, not
            // an exception.
            Assert.Equal("", Authentication.GetAuthenToken("tester", "secret", "http://127.0.0.1:1/tokens"));
        }

        [Fact]
        public void GetIdTokenSignsInWithTheConfiguredConnectionStringAndFailsWithoutIt()
        {
            Assert.NotEmpty(JsonConvert.DeserializeObject<EToken>(MapSvsAuthen.GetIdToken()).Token);

            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            var settings = config.ConnectionStrings.ConnectionStrings["GISService"];
            // Saving without the entry and refreshing the section makes GetIdToken see no
            // GISService, so it must throw an ApplicationException wrapping the cause.
            config.ConnectionStrings.ConnectionStrings.Remove(settings);
            config.Save();
            ConfigurationManager.RefreshSection("connectionStrings");
            try
            {
                var error = Assert.Throws<ApplicationException>(() => MapSvsAuthen.GetIdToken());
                Assert.NotNull(error.InnerException);
            }
            finally
            {
                // A new settings object with the saved name, connection string and provider
                // restores the entry so later tests still sign in.
                config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(settings.Name, settings.ConnectionString, settings.ProviderName));
                config.Save();
                ConfigurationManager.RefreshSection("connectionStrings");
            }
        }

        [Fact]
        public void EachServiceSignsInAndJoinsItsTokenToTheUrl()
        {
            const string url = "http://127.0.0.1:8398/services/roads";
            var map = new MapService(url);
            var layer = new FeatureLayerSvs(url + "/0");

            Assert.NotEmpty(map.Token.Token);
            Assert.Equal(url + "?token=" + map.Token.Token, map.ServiceAuth);
            Assert.NotEmpty(layer.Token.Token);
            Assert.Equal(url + "/0?token=" + layer.Token.Token, layer.ServiceAuth);
            // Each constructor signs in separately, and the service answers a fresh random token
            // each time.
            Assert.NotEqual(map.Token.Token, layer.Token.Token);
            // A GeoRESTSvs built without signing in still appends "?token=" with nothing after it.
            Assert.Equal(url + "?token=", new GeoRESTSvs { ServiceUri = url }.ServiceAuth);
        }
    }
}
