using EvnoTro.API.ServiceModel.Dtos;
using ServiceStack;
using Xunit;

namespace EvnoTro.Tests
{
    // The request bodies the ServiceStack replacement's JsonServiceClient sends for the DTOs.
    public class ServiceModelTests
    {
        [Fact]
        public void CreateBodiesCarryTheTitleAndTheActiveDefault()
        {
            Assert.Contains("\"Title\":\"Dörren går inte upp\"", new CreateSupportCase { Title = "Dörren går inte upp" }.ToJson());
            Assert.Contains("\"Active\":true", new CreateResource().ToJson());
        }
    }
}
