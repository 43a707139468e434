using QuaveTro.Main;
using Xunit;

namespace QuaveTro.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void TaobaoAuthorization()
        {
            var info = TestSupport.AuthorizeTaobao();
            Assert.Equal(TestSupport.Nick, info.UserInfo.UserNick);
            using (var shop = new FromShopGoods())
            {
                Assert.NotNull(FromShopGoods.postageList);
            }
        }
    }
}
