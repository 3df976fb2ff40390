using System.Runtime.CompilerServices;
using SharedComponent.Static;
using Xunit;

namespace SharedComponent.Tests
{
    public class EndPointTests
    {
        // EndPoint copies ApplicationServicesSettings.API once, so it is set as the assembly loads,
        // before any test touches EndPoint.
        [ModuleInitializer]
        internal static void IsiApi()
        {
            ApplicationServicesSettings.API = new API { baseUrl = "http://127.0.0.1:5001", baseUrlNew = "http://127.0.0.1:5002/", nakesUrl = "http://127.0.0.1:5003" };
        }

        [Fact]
        public void EndPointDibangunDariApi()
        {
            Assert.Equal("http://127.0.0.1:5002/api/v1/users/login/", EndPoint.LoginEndPoint);
            Assert.Equal("http://127.0.0.1:5001/api/Users/register", EndPoint.RegisterEndPoint);
            Assert.Equal("http://127.0.0.1:5003/api/Informasi/", EndPoint.InformasiDinamisEndPoint);
        }
    }
}
